/*
 * Moves the player with the arrow or WASD keys at a speed scaled down by hunger and fatigue, and
 * flips the sprite horizontally to face left or right.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public HungerManager hunger;
    public FatigueManager fatigue;

    /// <summary>
    /// Base speed; CameraControl copies this unscaled value for its own movement.
    /// </summary>
    public float moveSpeed = 1f;
    float speed;

    public float hungerModifier;
    public float fatigueModifier = 1f;

    void Awake() //Hard References
    {
        // Both managers must sit on a GameController-tagged object; Update reads hungerLevel every
        // frame.
        hunger = GameObject.FindWithTag("GameController").GetComponent<HungerManager>();
        fatigue = GameObject.FindWithTag("GameController").GetComponent<FatigueManager>();
    }

    /// <summary>
    /// Speed is recomputed each frame from hunger and fatigue, for example 1 × 1 × 0.75 = 0.75
    /// units per second while awake and Hungry.
    /// </summary>
    void Update()
    {
        /* HUNGER */
        if (hunger.hungerLevel == HungerLevel.Full || hunger.hungerLevel == HungerLevel.NotHungry)
            hungerModifier = 1f;
        else if (hunger.hungerLevel == HungerLevel.Hungry)
            hungerModifier = 0.75f;
        else if (hunger.hungerLevel == HungerLevel.VeryHungry)
            hungerModifier = 0.5f;
        else
            hungerModifier = 0.25f;

        /* CALCULATION */
        speed = moveSpeed * fatigueModifier * hungerModifier;

        /* MOVEMENT */
        if (Input.GetKey("right") || Input.GetKey("d"))
        {
            transform.localScale = new Vector3(1, 1, 1);
            // Right takes precedence over left when both are held, since left is only checked in
            // the else branch.
            transform.Translate(Vector2.right * speed * Time.deltaTime);
        }
        else if (Input.GetKey("left") || Input.GetKey("a"))
        {
            transform.localScale = new Vector3(-1, 1, 1);
            transform.Translate(Vector2.right * -speed * Time.deltaTime);
        }

        // Vertical input is handled apart from horizontal, so holding right and up moves on both
        // axes in one frame.
        if (Input.GetKey("up") || Input.GetKey("w"))
        {
            transform.Translate(Vector2.up * speed * Time.deltaTime);
        }
        else if (Input.GetKey("down") || Input.GetKey("s"))
        {
            transform.Translate(Vector2.up * -speed * Time.deltaTime);
        }
    }
}
