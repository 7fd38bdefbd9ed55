/*
 * A pay phone that charges callPrice (0.2) on each Interact when the player can afford it; with
 * less cash the press does nothing.
 */
using UnityEngine;

public class publicPhone : Interactable
{
    PlayerInventory inventory;
    float callPrice = 0.2f;

    void Start()
    {
        inventory = GameObject.FindWithTag("GameController").GetComponent<PlayerInventory>();
    }

    void Update()
    {
        if(playerInRange && Input.GetButtonDown("Interact"))
        {
            Interact();
        }
    }

    public override void Interact()
    {
        if(inventory.cash >= callPrice)
        {
            inventory.UpdateCash(-callPrice);
        }
    }

    void OnTriggerStay2D(Collider2D collider)
    {
        // Sorting order is updated on every frame that any collider stays in the trigger, not just
        // the player.
        ChangeOrder();
        if(collider.gameObject.tag == "Player")
        {
            playerInRange = true;
        }
    }
}
