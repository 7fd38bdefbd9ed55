/*
 * Shows and hides the store panel each time the player presses Interact in range. isOpen tracks
 * the panel's state, starting closed.
 */
using UnityEngine;

public class ShopToggle : Interactable
{
    bool isOpen;
    GameObject panel;

    void Awake()
    {
        panel = GameObject.FindWithTag("StorePanel");
        // The panel is hidden right after lookup, because FindWithTag does not return inactive
        // objects.
        panel.SetActive(false);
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
        if (isOpen)
        {
            panel.SetActive(false);
            isOpen = false;
        }
        else
        {
            panel.SetActive(true);
            isOpen = true;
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
