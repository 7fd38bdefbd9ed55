/*
 * Purse item: consuming it adds cashValue (1.50) to cash and applies lostMood (-10) to mood at
 * once.
 */
using UnityEngine;

class Purse : ConsumableItem
{
    public float cashValue = 1.50f;
    public float lostMood = -10f;

    public Purse()
    {
        price = 0f;
        sprite = Resources.Load<Sprite>("Images/purse");
    }

    protected override void Consume()
    {
        PlayerInventory playerInventory = GameObject.FindWithTag("GameController").GetComponent<PlayerInventory>();
        MoodManager moodManager = GameObject.FindWithTag("GameController").GetComponent<MoodManager>();

        playerInventory.UpdateCash(cashValue);
        moodManager.ImmediateAction(lostMood);
    }
}
