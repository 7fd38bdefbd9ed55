/*
 * Runs a timed begging session at this spot. A press of Interact in range sets the shared
 * MoodManager.activityValue, so mood drifts every frame. Once activityLength seconds pass, Update
 * clears that value and rolls one random outcome. While isBegging is true, a second press cannot
 * restart the session.
 */
using UnityEngine;

public class BeggingSpot : Interactable
{
    public float activityLength = 5f;
    public float activityValue = -0.01f;
    /// <summary>
    /// Seconds since the current session began; it only advances while isBegging is true.
    /// </summary>
    float timeSinceInteract;
    bool isBegging;

    MoodManager moodManager;
    PlayerInventory inventory;

    void Awake()
    {
        moodManager = GameObject.FindWithTag("GameController").GetComponent<MoodManager>();
        inventory = GameObject.FindWithTag("GameController").GetComponent<PlayerInventory>();
    }

    public override void Interact()
    {
        // Leaves a running session and its timer unchanged.
        if (isBegging)
        {
            return;
        }

        isBegging = true;
        moodManager.activityValue = activityValue;
        timeSinceInteract = 0f;
    }

    void Update()
    {
        if (isBegging)
        {
            timeSinceInteract += Time.deltaTime;
            // The test is strictly greater, so with the default 5 s a session ends on the first
            // frame past 5 s. Mood drift is switched off and the timer reset before the outcome is
            // rolled.
            if (timeSinceInteract > activityLength)
            {
                moodManager.activityValue = 0f;
                timeSinceInteract = 0f;
                BeggingResult();
                isBegging = false;
            }
        }

        if (playerInRange && Input.GetButtonDown("Interact"))
        {
            Interact();
        }
    }

    void BeggingResult()
    {
        // Integer Random.Range excludes its max, so rng is 0 to 99 and each threshold below counts
        // whole percents. For example, rng 80 fails the < 50 and < 75 tests and passes < 90, which
        // gives 0.10 to 0.19 cash.
        int rng = Random.Range(0, 100);

        //50%
        if (rng < 50)
        {
            moodManager.ImmediateAction(-2f);
            return;
        }

        //25%
        if (rng < 75)
        {
            // Random.Range(1, 5) yields 1 to 4, so this adds 0.01 to 0.04 cash.
            inventory.UpdateCash(Random.Range(1, 5) * 0.01f);
            return;
        }

        //15%
        if (rng < 90)
        {
            inventory.UpdateCash(Random.Range(10, 20) * 0.01f);
            return;
        }

        //9%
        if (rng < 99)
        {
            inventory.AddItem(new Sandwich());
            return;
        }

        //1%
        inventory.UpdateCash(1f);

    }

    void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            playerInRange = true;
        }
    }
}
