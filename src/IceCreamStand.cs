/*
 * Sells an ice cream on each Interact press while the player is in range.
 */
using UnityEngine;

public class IceCreamStand : Interactable {

    void Update()
    {
        ChangeOrder(2, 1);
        if (playerInRange && Input.GetButtonDown("Interact"))
        {
            Interact();
        }
    }

    public override void Interact()
    {
        PlayerInventory playerInventory = GameObject.FindWithTag("GameController").GetComponent<PlayerInventory>();
        IceCream iceCream = new IceCream();
        // Cash is checked before AddItem, so a short balance skips AddItem entirely. Cash is
        // deducted only if a slot was free, so a full inventory costs nothing.
        if (playerInventory.cash >= iceCream.price && playerInventory.AddItem(iceCream))
        {
            playerInventory.UpdateCash(-iceCream.price);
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
