/*
 * Builds the street scene, then runs each typed line as a command until quit or end of input.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Street.Load();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Console.Write(Street.Command(line));
        }
    }
}
