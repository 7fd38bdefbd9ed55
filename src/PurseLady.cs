/*
 * An NPC who only talks while the player carries a Purse. When her lines run out, Act takes every
 * Purse from the inventory and applies moodLoss to mood at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurseLady : ConversationNpc
{
    public float moodLoss = -2f;

    public override void Interact()
    {
        PlayerInventory playerInventory = GameObject.FindWithTag("GameController").GetComponent<PlayerInventory>();
        // Without a Purse the press does nothing, so the dialogue does not advance.
        if(playerInventory.HasItem(typeof(Purse)))
        {
            base.Interact();
        }
    }

    public override void Act()
    {
        MoodManager moodManager = GameObject.FindWithTag("GameController").GetComponent<MoodManager>();
        PlayerInventory playerInventory = GameObject.FindWithTag("GameController").GetComponent<PlayerInventory>();

        //Remove Purse from inventory
        playerInventory.LoseItem(typeof(Purse));

        //Upset Immediate Action
        moodManager.ImmediateAction(moodLoss);
    }

    void Update()
    {
        if (playerInRange && Input.GetButtonDown("Interact"))
        {
            Interact();
        }
    }

    void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            playerInRange = true;
        }
    }
}
