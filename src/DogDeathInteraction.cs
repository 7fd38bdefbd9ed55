/*
 * Scripts a dog scene. After its conversation, Act marks the dog active, and it then moves down
 * while the player stands below y -1. Entering a Roadkill trigger shows the bus and starts its
 * timer, and the bus drives right for killingTime seconds. A Killer trigger swaps the dog for the
 * dead dog sprite.
 */
using UnityEngine;

public class DogDeathInteraction : ConversationNpc
{
    public bool isActive;
    public GameObject deadDog;
    public GameObject bus;

    float busTime;
    float killingTime = 5f;

    public override void Act()
    {
        isActive = true;
        // Sets a fixed facing; DogDeathControl stops the walk while isActive is true.
        transform.localScale = new Vector3(1f, 1f, 1f);
    }

    void Update()
    {
        if(isActive)
        {
            if(GameObject.FindGameObjectWithTag("Player").transform.position.y < -1f)
            {
                transform.Translate(Vector2.up * -0.3f * Time.deltaTime);
            }
        }

        // The bus moves at 15 units per second only while its sprite is shown and less than
        // killingTime (5 s) has passed since the Roadkill hit. busTime starts at 0, but the sprite
        // check holds the bus still before then.
        if(bus.GetComponent<SpriteRenderer>().enabled == true && Time.time - busTime < killingTime)
        {
            bus.transform.Translate(Vector2.right * 15f * Time.deltaTime);
        }

        if (playerInRange && Input.GetButtonDown("Interact"))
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

    void OnTriggerEnter2D(Collider2D collider)
    {
        if(collider.tag == "Roadkill")
        {
            busTime = Time.time;
            bus.GetComponent<SpriteRenderer>().enabled = true;
        }

        if(collider.tag == "Killer")
        {
            deadDog.GetComponent<SpriteRenderer>().enabled = true;
            GetComponent<SpriteRenderer>().enabled = false;
        }
    }
}
