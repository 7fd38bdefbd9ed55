/*
 * Holds the player's cash and four item slots and mirrors both in the UI. Every slot change calls
 * LoadItemImage to redraw that slot's button, and every cash change rewrites cashText. Other
 * scripts reach it on the GameController object to add, test for, remove or use items.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerInventory : MonoBehaviour
{
    public float cash;
    public Text cashText;
    public Sprite emptySprite;
    public Item[] inventoryItems = new Item[4];
    public Button[] inventoryImages = new Button[4];

    void Awake()
    {
        // A zero change just clamps and draws the starting cash.
        UpdateCash(0f);
    }

    void LoadItemImage(int slot)
    {
        if (inventoryItems[slot] == null)
        {
            inventoryImages[slot].image.sprite = emptySprite;
        }
        else
        {
            inventoryImages[slot].image.sprite = inventoryItems[slot].sprite;
        }
    }

    public void UseItem(int slot)
    {
        if (inventoryItems[slot] != null)
        {
            // The item decides what stays in the slot: consumables return null, which empties it.
            inventoryItems[slot] = inventoryItems[slot].UseItem();
            LoadItemImage(slot);
        }
    }

    public void UpdateCash(float change)
    {
        cash += change;
        if (cash < 0f)
        {
            cash = 0f;
        }

        // C2 formats the value as currency with two decimals in the current culture, so under
        // en-US 0.35 shows as $0.35.
        cashText.text = string.Format("Cash: {0:C2}", cash);
    }

    public void LoseItem(System.Type itemType)
    {
        for (int i = 0; i < inventoryItems.Length; i++)
        {
            // The type must match exactly, so subclasses don't count, and every matching slot is
            // cleared, not just the first.
            if (inventoryItems[i] != null && inventoryItems[i].GetType() == itemType)
            {
                inventoryItems[i] = null;
                LoadItemImage(i);
            }
        }
    }

    public bool AddItem(Item item)
    {
        // Takes the first empty slot; false when all four are full.
        for (int i = 0; i < inventoryItems.Length; i++)
        {
            if (inventoryItems[i] == null)
            {
                inventoryItems[i] = item;
                LoadItemImage(i);
                return true;
            }
        }
        return false;
    }

    public bool HasItem(System.Type itemType)
    {
        for (int i = 0; i < inventoryItems.Length; i++)
        {
            if (inventoryItems[i] != null && inventoryItems[i].GetType() == itemType)
            {
                return true;
            }
        }

        return false;
    }
}
