/*
 * Checks that before x is pressed, holding d neither moves the player nor advances the clock, and
 * the hunger icon stays hidden.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void StartScreenWakesPlayerClockAndHud()
    {
        Street.Load();
        Street.Command("hold d 60");
        Assert.Equal(0f, GameObject.FindWithTag("Player").transform.position.x);
        Assert.Equal(0f, GameObject.FindWithTag("GameController").GetComponent<TimeManager>().timeInDay);
        Assert.Contains("HungerIcon hidden", Street.Command("look"));

        // After x, 120 steps of d move the player and the clock about 2 each and show the first
        // hunger sprite.
        Street.Command("press x");
        Street.Command("hold d 120");
        Assert.InRange(GameObject.FindWithTag("Player").transform.position.x, 1.9f, 2f);
        Assert.InRange(GameObject.FindWithTag("GameController").GetComponent<TimeManager>().timeInDay, 1.9f, 2.1f);
        Assert.Contains("HungerIcon shown sprite Images/hunger1", Street.Command("look"));
    }
}
