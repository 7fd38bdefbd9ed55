/*
 * Darkens a UI image by mood band. When MoodManager.moodLevel changes, it picks a clear, light or
 * heavy black tint, where the two happy levels share one tint and so do the two sad levels. It
 * then eases toward that tint with a per-frame Lerp over transitionTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoodPanel : MonoBehaviour
{
    MoodManager moodManager;
    Image panelImage;

    /// <summary>
    /// Starts at the enum's zero value, so the first differing mood level starts a transition.
    /// </summary>
    MoodLevel currentMood;
    bool isInTransition;
    float timeInTransition;

    public float transitionTime = 5f;
    Color transitionColor = new Color(0f, 0f, 0f, 0f);
    Color happyColor = new Color(0f, 0f, 0f, 0f);
    Color sadColor = new Color(0f, 0f, 0f, 0.15f);
    Color suicidalColor = new Color(0f, 0f, 0f, 0.5f);

    void Awake()
    {
        moodManager = GameObject.FindWithTag("GameController").GetComponent<MoodManager>();
        panelImage = GetComponent<Image>();

        // Starts at the sad tint, which matches MoodManager's starting bar of 50, inside the Sad
        // band.
        panelImage.color = sadColor;
    }

    void Update()
    {
        if (isInTransition)
        {
            panelImage.color = Color.Lerp(panelImage.color, transitionColor, Time.deltaTime / transitionTime);

            timeInTransition += Time.deltaTime;
            // Snaps to the target after twice transitionTime; mood changes in the meantime are
            // picked up only after that.
            if (timeInTransition > (transitionTime * 2f))
            {
                panelImage.color = transitionColor;
                isInTransition = false;
            }
        }
        else
        {
            if (moodManager.moodLevel != currentMood)
            {
                isInTransition = true;
                timeInTransition = 0f;

                currentMood = moodManager.moodLevel;
                switch (currentMood)
                {
                    case MoodLevel.VeryHappy:
                    case MoodLevel.Happy:
                        transitionColor = happyColor;
                        break;

                    case MoodLevel.Sad:
                    case MoodLevel.VerySad:
                        transitionColor = sadColor;
                        break;

                    case MoodLevel.Suicidal:
                        transitionColor = suicidalColor;
                        break;

                    default:
                        return;
                }
            }
        }
    }
}
