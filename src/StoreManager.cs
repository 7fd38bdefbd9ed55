/*
 * Runs a six-slot store beside PlayerInventory on the same object. Awake creates the slots and
 * fills five with sandwiches. BuyItem moves an item to the player for its price, and AddToStock
 * and RemoveFromStock let scheduled events change the stock. Each slot change redraws that slot's
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour
{
    public Item[] storeCollection;
    public Button[] storeImageCollection;
    PlayerInventory playerInventory;
    public Sprite emptySprite;

    void Awake()
    {
        playerInventory = GetComponent<PlayerInventory>();
        // This replaces any array set in the Inspector, so storeImageCollection needs at least six
        // buttons to match.
        storeCollection = new Item[6];
        InitializeStock();
    }

    public void BuyItem(int slot)
    {
        Item item = storeCollection[slot];
        // Exact cash is enough: a 0.35 sandwich sells for 0.35.
        if (item != null && playerInventory.cash >= item.price && playerInventory.AddItem(item))
        {
            // Cash is taken only after AddItem succeeds, so a full inventory leaves cash and stock
            // untouched.
            playerInventory.UpdateCash(-item.price);
            storeCollection[slot] = null;
            LoadItemImage(slot);
        }
    }

    void InitializeStock()
    {
        for (int i = 0; i < 5; i++)
        {
            AddToStock(new Sandwich());
        }
    }

    void LoadItemImage(int slot)
    {
        if (storeCollection[slot] == null)
        {
            storeImageCollection[slot].image.sprite = emptySprite;
        }
        else
        {
            storeImageCollection[slot].image.sprite = storeCollection[slot].sprite;
        }
    }

    public void AddToStock(Item item)
    {
        for (int i = 0; i < storeCollection.Length; i++)
        {
            if (storeCollection[i] == null)
            {
                storeCollection[i] = item;
                LoadItemImage(i);
                // Fills only the first empty slot; when all six are full, the item is not stored.
                break;
            }
        }
    }

    public void RemoveFromStock(System.Type type, int count)
    {
        int countRemoved = 0;
        for (int i = 0; i < storeCollection.Length; i++)
        {
            if (storeCollection[i] != null && storeCollection[i].GetType() == type)
            {
                storeCollection[i] = null;
                LoadItemImage(i);
                countRemoved++;

                // Stops after count removals, and if fewer items match, all matches are removed.
                // The check runs after the increment, so a count of zero never matches and every
                // match is removed.
                if (countRemoved == count)
                {
                    break;
                }
            }
        }
    }
}
