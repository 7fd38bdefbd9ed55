/*
 * Walks the dog back and forth between world x -1 and 1, flipping its sprite to face the way it
 * moves. Both movement and the walk animation freeze while its DogInteraction is active.
 */
using UnityEngine;

public class DogControl : LayerOrder
{
    /// <summary>
    /// Starts true, so the dog walks left first.
    /// </summary>
    bool facingLeft = true;
    Animator animator;

    DogInteraction interaction;
    void Start()
    {
        animator = GetComponent<Animator>();
        animator.SetFloat("Speed", 1);

        interaction = GetComponent<DogInteraction>();
    }

    void Update()
    {
        ChangeOrder();

        if (interaction.isActive)
        {
            animator.SetFloat("Speed", 0);
        }
        else
        {
            animator.SetFloat("Speed", 1);

            if (facingLeft)
            {
                transform.localScale = new Vector3(1, 1, 1);
                transform.Translate(Vector2.right * -1f * Time.deltaTime);

                // Reaching the turn point only flips the flag; the direction change takes effect
                // on the next frame.
                if (transform.position.x <= -1f)
                {
                    facingLeft = false;
                }
            }
            else
            {
                transform.localScale = new Vector3(-1, 1, 1);
                transform.Translate(Vector2.right * 1f * Time.deltaTime);

                if (transform.position.x >= 1f)
                {
                    facingLeft = true;
                }
            }
        }
    }
}
