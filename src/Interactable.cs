using UnityEngine;

/// <summary>
/// Base for everything the player can use with the Interact button.
/// </summary>
public abstract class Interactable : LayerOrder
{
    // True while the player is in the trigger; Update reads the Interact button once a frame.
    protected bool playerInRange;

    public abstract void Interact();

    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            playerInRange = false;
        }
    }
}
