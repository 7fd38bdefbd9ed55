/*
 * Items used up on use: UseItem runs Consume, then returns null so PlayerInventory clears the
 * slot.
 */
using UnityEngine;

public abstract class ConsumableItem : Item
{
    public override Item UseItem()
    {
        Consume();
        return null;
    }

    protected abstract void Consume();
}
