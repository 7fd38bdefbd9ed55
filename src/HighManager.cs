/*
 * Enables the four linked manager components at startup and quits the application when Escape is
 * pressed.
 */
using UnityEngine;

public class HighManager : MonoBehaviour
{
  public HungerManager hungerManager;
  public FatigueManager fatigueManager;
  public MoodManager moodManager;
  public TimeManager timeManager;

  void Start()
  {
    hungerManager.enabled = true;
    fatigueManager.enabled = true;
    moodManager.enabled = true;
    timeManager.enabled = true;
  }

  void Update()
  {
    if (Input.GetKeyDown(KeyCode.Escape))
    {
      // Unity ignores this call in the editor, so only a built player exits.
      Application.Quit();
    }
  }
}
