/*
 * Holds the scene's trash cans and stocks three of them at start. Time-of-day methods drop
 * half-eaten sandwiches into fixed cans or empty them all. ThrowTrash replaces whatever a can
 * already holds.
 */
using UnityEngine;

public class GarbageScheduling : MonoBehaviour
{
    public TrashCan[] trashCans; 

    void Awake()
    {
        //Initial stock
        trashCans[0].ThrowTrash(new HalfEatenSandwich());
        trashCans[1].ThrowTrash(new Purse());
        trashCans[2].ThrowTrash(new HalfEatenSandwich());
    }

    public void GarbageTruckPickup()
    {
        for(int i = 0; i < trashCans.Length; i++)
        {
            trashCans[i].ClearTrash();
        }
    }

    public void NoonGarbageScheduling()
    {
        trashCans[1].ThrowTrash(new HalfEatenSandwich());
    }

    public void AfternoonGarbageScheduling()
    {
        trashCans[2].ThrowTrash(new HalfEatenSandwich());
    }

    public void EveningGarbageScheduling()
    {
        // Needs at least five cans assigned, since this writes index 4.
        trashCans[1].ThrowTrash(new HalfEatenSandwich());
        trashCans[4].ThrowTrash(new HalfEatenSandwich());
    }

    public void NightGarbageScheduling()
    {
        trashCans[3].ThrowTrash(new HalfEatenSandwich());
    }
}
