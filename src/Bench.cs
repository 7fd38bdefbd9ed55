/*
 * Reads the Interact button each frame while the player is in the trigger and flips the shared
 * FatigueManager.isSleeping. FatigueManager.Update turns that flag into recovery and a zero
 * fatigueModifier on PlayerControl.
 */
using UnityEngine;

/// <summary>
/// Toggles sleeping, but only lets the player fall asleep when Exhausted.
/// </summary>
public class Bench : Interactable
{
    FatigueManager fatigueManager;

    void Start()
    {
        fatigueManager = GameObject.FindWithTag("GameController").GetComponent<FatigueManager>();
    }

    void Update()
    {
        if(playerInRange && Input.GetButtonDown("Interact"))
        {
            // Waking is never blocked: once asleep, a press toggles back whatever the level.
            if(fatigueManager.isSleeping || fatigueManager.fatigueLevel == FatigueLevel.Exhausted)
            {
                Interact();
            }
        }
    }

    public override void Interact()
    {
        fatigueManager.isSleeping = !fatigueManager.isSleeping;
    }

    void OnTriggerStay2D(Collider2D collider)
    {
        ChangeOrder();

        if (collider.gameObject.tag == "Player")
        {
            playerInRange = true;
        }
    }
}
