/*
 * Inventory goods; the value UseItem returns replaces the item in its slot.
 */
using UnityEngine;

public abstract class Item
{
    public float price;
    public Sprite sprite;
    public abstract Item UseItem();
}
