/*
 * Playing with the dog raises mood for a short while. Interact sets the shared activityValue for
 * activityLength seconds. Update then ends the activity, and it refuses new presses until that
 * time has passed again.
 */
using UnityEngine;

public class DogInteraction : Interactable
{
    public float activityLength = 2f;
    public float activityValue = 0.03f;
    public float timeSinceInteract;
    public bool isActive;

    MoodManager moodManager;

    void Start()
    {
        moodManager = GameObject.FindWithTag("GameController").GetComponent<MoodManager>();
    }

    public override void Interact()
    {
        moodManager.activityValue = activityValue;
        timeSinceInteract = 0f;
        isActive = true;
    }

    void Update()
    {
        // The timer also runs while idle, so it doubles as the cooldown. With the defaults, a
        // press is accepted only once more than 2 s have passed since the last one.
        timeSinceInteract += Time.deltaTime;
        if (isActive && timeSinceInteract > activityLength)
        {
            // Ends only its own activity; while idle it leaves the shared mood activity alone.
            moodManager.activityValue = 0f;
            isActive = false;
        }

        //Cooldown before interactable
        if (playerInRange && Input.GetButtonDown("Interact") && timeSinceInteract > activityLength)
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
