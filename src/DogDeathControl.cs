/*
 * Walks a dog back and forth between x 1.5 and x 4, flipping its sprite through localScale. While
 * the DogDeathInteraction on the same object is active, it holds the dog still with a zero
 * animator Speed.
 */
using UnityEngine;

public class DogDeathControl : LayerOrder
{
    Animator animator;
    DogDeathInteraction interaction;
    bool facingLeft = true;

    void Start()
    {
        animator = GetComponent<Animator>();
        animator.SetFloat("Speed", 1f);
        interaction = GetComponent<DogDeathInteraction>();
    }

    void Update()
    {
        ChangeOrder();

        if (interaction.isActive)
        {
            animator.SetFloat("Speed", 0f);
        }
        else
        {
            animator.SetFloat("Speed", 1f);

            // Heading left, the dog moves one unit per second until x reaches 1.5 or less, then
            // turns; the rightward leg turns at 4 or more.
            if (facingLeft == true)
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
                transform.Translate(Vector2.right * -1f * Time.deltaTime);

                if (transform.position.x <= 1.5f)
                {
                    facingLeft = false;
                }
            }
            else
            {
                transform.localScale = new Vector3(-1f, 1f, 1f);
                transform.Translate(Vector2.right * 1f * Time.deltaTime);
                if (transform.position.x >= 4f)
                {
                    facingLeft = true;
                }
            }
        }
    }
}
