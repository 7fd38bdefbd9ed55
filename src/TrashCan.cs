/*
 * A trash can holding at most one item. ThrowTrash puts one in, replacing any, and ClearTrash
 * empties it. Interact hands the item to the player if a slot is free.
 */
using UnityEngine;

public class TrashCan : Interactable
{
    PlayerInventory playerInventory;
    MoodManager moodManager;
    public Item content;

    void Start()
    {
        playerInventory = GameObject.FindWithTag("GameController").GetComponent<PlayerInventory>();
        moodManager = GameObject.FindWithTag("GameController").GetComponent<MoodManager>();
    }

    void Update()
    {
        if (playerInRange && Input.GetButtonDown("Interact"))
        {
            Interact();
        }
    }

    public override void Interact()
    {
        // An empty can costs 1 mood on every press.
        if (content == null)
        {
            //Disgust
            moodManager.ImmediateAction(-1f);
        }
        else if (playerInventory.AddItem(content))
        {
            // When the inventory is full, the item stays in the can so it can be taken later.
            content = null;
        }
    }

    public void ThrowTrash(Item newTrash)
    {
        content = newTrash;
    }

    public void ClearTrash()
    {
        content = null;
    }

    void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            playerInRange = true;
        }
    }
}
