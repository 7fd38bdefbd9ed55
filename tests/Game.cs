/*
 * Start rebuilds the scene and presses x once before the given commands. Play returns only the
 * last command's output, so a test that needs earlier text must issue that command on its own.
 * Controller, Thing and Player look up live scene objects.
 */
using UnityEngine;

// Plays the scene that the start builds, command by command, as a user would.
static class Game
{
    public static string Start(params string[] commands)
    {
        Street.Load();
        Street.Command("press x");
        return Play(commands);
    }

    public static string Play(params string[] commands)
    {
        string output = "";
        foreach (string command in commands)
        {
            output = Street.Command(command);
        }
        return output;
    }

    public static T Controller<T>() where T : Component
    {
        return GameObject.FindWithTag("GameController").GetComponent<T>();
    }

    public static GameObject Thing(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }

    public static Vector3 Player => GameObject.FindWithTag("Player").transform.position;
}
