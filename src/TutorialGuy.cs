/*
 * An NPC who stops his walk animation when the player walks up, then talks. After his last line,
 * Act makes him run left at 2 units per second, and he destroys himself after 20 units.
 */
using UnityEngine;

public class TutorialGuy : ConversationNpc
{
    bool isRunning;
    float distanceTraveled;
    Animator animator;
    Vector3 runningScale = new Vector3(-1f, 1f, 1f);

    public override void Act()
    {
        isRunning = true;
        // animator is assigned only in OnTriggerEnter2D, so Act relies on the player having
        // entered the trigger first.
        animator.SetFloat("Speed", 1f);
    }

    void Update()
    {
        ChangeOrder();
        if (isRunning)
        {
            transform.localScale = runningScale;

            // distanceTraveled grows by the same per-frame step as the x move, so the 20-unit
            // limit is about 10 s of running.
            distanceTraveled += Time.deltaTime * 2f;
            transform.position = new Vector3(transform.position.x - (Time.deltaTime * 2f), transform.position.y);

            if(distanceTraveled > 20f)
            {
                Destroy(gameObject);
            }
        }

        if(playerInRange && Input.GetButtonDown("Interact"))
        {
            Interact();
        }
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if(collider.gameObject.tag == "Player")
        {
            animator = GetComponent<Animator>();
            animator.SetFloat("Speed", 0f);
            
        }
    }

    void OnTriggerStay2D(Collider2D collider)
    {
        if(collider.gameObject.tag == "Player")
        {
            playerInRange = true;
        }
    }
}
