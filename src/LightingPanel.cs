/*
 * Tints a full-screen UI image by time of day. When TimeManager.timePeriod differs from the last
 * period seen, it picks that period's color and eases the image toward it over several seconds. It
 * checks for a new period only after a transition has finished.
 */
using UnityEngine;
using UnityEngine.UI;

public class LightingPanel : MonoBehaviour
{
    TimeManager timeManager;
    /// <summary>
    /// Starts at the enum's zero value, so on the first frame any other period starts a transition.
    /// </summary>
    TimePeriod currentPeriod;
    bool isInTransition;
    float timeInTransition;
    Image panelImage;
    Color transitionColor = new Color(0f, 0f, 0f, 0f);

    public float transitionTime = 5f;
    Color dawnColor = new Color(1f, 0.68f, 0.1f, .15f);
    Color morningColor = new Color(0.73f, 0.58f, 0.32f, 0.2f);
    Color noonColor = new Color(0.25f, 0.22f, 0.17f, 0f);
    Color afternoonColor = new Color(0.25f, 0.22f, 0.17f, 0.1f);
    Color eveningColor = new Color(0.16f, 0.05f, 0.24f, 0.39f);
    Color nightColor = new Color(0f, 0f, 0f, 0.71f);

    void Awake()
    {
        timeManager = GameObject.FindWithTag("GameController").GetComponent<TimeManager>();
        panelImage = GetComponent<Image>();

        panelImage.color = dawnColor;
    }

    void Update()
    {
        if (isInTransition)
        {
            // Lerping by deltaTime/transitionTime closes that fraction of the remaining gap each
            // frame, so the color approaches its target ever more slowly. For example, with 5 s at
            // 60 fps each frame moves about 0.33% of the gap.
            panelImage.color = Color.Lerp(panelImage.color, transitionColor, Time.deltaTime / transitionTime);

            timeInTransition += Time.deltaTime;
            // After twice transitionTime (10 s by default) the color snaps to the target. Period
            // changes during that time wait until then.
            if (timeInTransition > (transitionTime * 2f))
            {
                panelImage.color = transitionColor;
                isInTransition = false;
            }
        }
        else
        {
            if (timeManager.timePeriod != currentPeriod)
            {
                isInTransition = true;
                timeInTransition = 0f;

                currentPeriod = timeManager.timePeriod;
                switch (currentPeriod)
                {
                    case TimePeriod.Dawn:
                        transitionColor = dawnColor;
                        break;

                    case TimePeriod.Morning:
                        transitionColor = morningColor;
                        break;

                    case TimePeriod.Noon:
                        transitionColor = noonColor;
                        break;

                    case TimePeriod.Afternoon:
                        transitionColor = afternoonColor;
                        break;

                    case TimePeriod.Evening:
                        transitionColor = eveningColor;
                        break;

                    case TimePeriod.Night:
                        transitionColor = nightColor;
                        break;

                    default:
                        return;
                }
            }
        }
    }
}
