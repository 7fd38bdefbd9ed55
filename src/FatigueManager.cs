using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks fatigue on 0 to 100, where 100 is fully rested, and maps it onto five levels and icons.
/// </summary>
public class FatigueManager : MonoBehaviour
{
    public Sprite fatigueState1;
    public Sprite fatigueState2;
    public Sprite fatigueState3;
    public Sprite fatigueState4;
    public Sprite fatigueState5;
    public Image fatigueIcon;

    public bool isSleeping;

    PlayerControl playerScript;
    public FatigueLevel fatigueLevel; //Keeps track of fatigue level
    public float fatigueDefaultRate = 0.003F; //General rate of fatigue over time
    public float fatigueRate = 0.003f; //Rate of fatigue over time
    public float sleepRecoveryRate = 0.1f;
    private float fatigueBar = 100F; //Actual fatigue bar

    void Awake()
    {
        //Set the image icon to full energy state
        fatigueIcon.sprite = fatigueState1;
        playerScript = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
    }

    void Update()
    {
        // Sleeping stops the player through the movement modifier while energy recovers.
        if(isSleeping)
        {
            playerScript.fatigueModifier = 0f;
            // Applied per frame, not per second: at 60 fps sleep restores about 6 energy a second.
            ChangeFatigueValue(sleepRecoveryRate);
        }
        else
        {
            playerScript.fatigueModifier = 1f;
            ChangeFatigueValue(-fatigueRate);
        }
    }

    //General method to change the fatigue value with bounds checking
    public void ChangeFatigueValue(float changeValue)
    {
        // Change is clamped to 0 to 100 before the level is picked.
        fatigueBar += changeValue;

        //Upper Bounds
        if (fatigueBar > 100f)
        {
            fatigueBar = 100f;
            // Reaching full energy resets a caffeine-raised rate to the default.
            fatigueRate = fatigueDefaultRate;
        }

        //Lower Bounds
        if (fatigueBar < 0f)
        {
            fatigueBar = 0f;
        }

        //Determine the correct state and then load the correct image
        if (fatigueBar >= 90f)
        {
            fatigueLevel = FatigueLevel.Energetic;
            fatigueIcon.sprite = fatigueState1;
        }
        else if (fatigueBar >= 75f)
        {
            fatigueLevel = FatigueLevel.Alert;
            fatigueIcon.sprite = fatigueState2;
        }
        else if (fatigueBar >= 50f)
        {
            fatigueLevel = FatigueLevel.Tired;
            fatigueIcon.sprite = fatigueState3;
        }
        else if (fatigueBar >= 25f)
        {
            fatigueLevel = FatigueLevel.VeryTired;
            fatigueIcon.sprite = fatigueState4;
        }
        else
        {
            fatigueLevel = FatigueLevel.Exhausted;
            fatigueIcon.sprite = fatigueState5;
        }
    }

    public void TakeCaffeine(float fatigueValue)
    {
        ChangeFatigueValue(fatigueValue);
        // Doubles the drain until energy next reaches 100, e.g. 0.003 becomes 0.006.
        fatigueRate += fatigueRate;
    }
}
