using UnityEngine;
using UnityEngine.UI;

// Manages the depression value of the player and updates the UI icon accordingly
// Both constant depliction and immediate positive changes
// Depression is on a 0-100 scale, but we display 5 states to the player (Very Happy, Happy, Sad, Very Sad, Suicidal)
public class MoodManager : MonoBehaviour
{
    public Sprite moodState1;
    public Sprite moodState2;
    public Sprite moodState3;
    public Sprite moodState4;
    public Sprite moodState5;
    public Image moodIcon;
    public MoodLevel moodLevel; //Keeps track of depression level
    /// <summary>
    /// Subtracted per frame while no activity runs; at 60 fps about 0.12 a second.
    /// </summary>
    public float depressionRate = 0.002f; //Rate of depression over time
    /// <summary>
    /// Added per frame instead of the normal drain while nonzero; positive values raise mood,
    /// negative lower it.
    /// </summary>
    public float activityValue; //Rate that activities affect depression over time

    /// <summary>
    /// Higher is happier; starts at 50, the Sad band, although the icon starts at state 1.
    /// </summary>
    private float moodBar = 50F; //Actual depression bar

    void Awake()
    {
        //Set the image icon to full depression happiness state
        moodIcon.sprite = moodState1;
    }

    void Update()
    {
        //If we are engaged in some activity, affect the rate of depression
        if (activityValue != 0f)
        {
            EngageInActivity();
        }
        else
        {
            ChangeDepressionValue(-depressionRate);
        }
    }

    //Update the rate of depressions over time based on current activity
    private void EngageInActivity()
    {
        ChangeDepressionValue(activityValue);
    }

    //General method to change the depression value with bounds checking
    public void ChangeDepressionValue(float changeValue)
    {
        // Clamped to 0 to 100, then mapped onto the five levels.
        moodBar += changeValue;

        //Upper Bounds
        if (moodBar > 100f)
        {
            moodBar = 100f;
        }

        //Lower Bounds
        if (moodBar < 0f)
        {
            moodBar = 0f;
        }

        //Determine the correct state and then load the correct image
        if (moodBar >= 90f)
        {
            moodLevel = MoodLevel.VeryHappy;
            moodIcon.sprite = moodState1;
        }
        else if (moodBar >= 75f)
        {
            moodLevel = MoodLevel.Happy;
            moodIcon.sprite = moodState2;
        }
        else if (moodBar >= 50f)
        {
            moodLevel = MoodLevel.Sad;
            moodIcon.sprite = moodState3;
        }
        else if (moodBar >= 25f)
        {
            moodLevel = MoodLevel.VerySad;
            moodIcon.sprite = moodState4;
        }
        else
        {
            moodLevel = MoodLevel.Suicidal;
            moodIcon.sprite = moodState5;
        }
    }

    //Method to handle instantaneous changes to depression
    public void ImmediateAction(float changeValue)
    {
        ChangeDepressionValue(changeValue);
    }
}
