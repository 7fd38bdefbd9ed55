using UnityEngine;
using UnityEngine.UI;

// Manages the hunger value of the player and updates the UI icon accordingly
// Both constant depliction and immediate eating changes
// Hunger is on a 0-100 scale, but we display 5 states to the player (Full, Not Hungry, Hungry, Very Hungry, Starved)
public class HungerManager : MonoBehaviour
{
    public Sprite hungerState1;
    public Sprite hungerState2;
    public Sprite hungerState3;
    public Sprite hungerState4;
    public Sprite hungerState5;
    public Image hungerIcon;
    public HungerLevel hungerLevel; //Keeps track of hunger level
    /// <summary>
    /// Per frame, so the drain depends on frame rate: at 60 fps about 0.3 a second.
    /// </summary>
    public float hungerRate = 0.005f; //Rate of hunger over time

    private float hungerBar = 100F; //Actual hunger bar

    void Awake()
    {
        //Set the image icon to full hunger state
        hungerIcon.sprite = hungerState1;
    }

    void Update()
    {
        ChangeHungerValue(-hungerRate);
    }

    //General method to change the hunger value with bounds checking
    public void ChangeHungerValue(float changeValue)
    {
        // Clamped to 0 to 100, then mapped onto the five levels.
        hungerBar += changeValue;

        //Upper Bounds
        if (hungerBar > 100f)
        {
            hungerBar = 100f;
        }

        //Lower Bounds
        if (hungerBar < 0f)
        {
            hungerBar = 0f;
        }

        //Determine the correct state and then load the correct image
        if (hungerBar >= 90f)
        {
            hungerLevel = HungerLevel.Full;
            hungerIcon.sprite = hungerState1;
        }
        else if (hungerBar >= 75f)
        {
            hungerLevel = HungerLevel.NotHungry;
            hungerIcon.sprite = hungerState2;
        }
        else if (hungerBar >= 50f)
        {
            hungerLevel = HungerLevel.Hungry;
            hungerIcon.sprite = hungerState3;
        }
        else if (hungerBar >= 25f)
        {
            hungerLevel = HungerLevel.VeryHungry;
            hungerIcon.sprite = hungerState4;
        }
        else
        {
            hungerLevel = HungerLevel.Starved;
            hungerIcon.sprite = hungerState5;
        }
    }

    //Method to handle when player eats
    public void Eat(float nutritionValue)
    {
        // Eating over 100 is clamped, so a sandwich at 80 only reaches 100.
        ChangeHungerValue(nutritionValue);
    }
}
