/*
 * Runs the game through scripted input and reads its controllers to check the rules: need bars
 * share five levels and clamping, day periods switch at set times and wrap, purchases fail on too
 * little cash, and hunger or sleep change walking speed.
 */
using System;
using UnityEngine;
using Xunit;

public class RuleTests
{
    // Levels start at 90, 75, 50 and 25 of a bar clamped to 0..100.
    static void CheckLevels(Action<float> change, Func<int> level)
    {
        // Applied in order, +500 clamps to 100, and -10 gives exactly 90, still level 0. 89.5 is
        // level 1, so each start value stays in the level above. -500 clamps to 0, and +25 then
        // reads 25 at level 3.
        float[] changes = { 500f, -10f, -0.5f, -14.5f, -0.5f, -24.5f, -0.5f, -24.5f, -0.5f, -500f, 25f, -0.5f };
        int[] levels = { 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 3, 4 };
        for (int i = 0; i < changes.Length; i++)
        {
            change(changes[i]);
            Assert.Equal(levels[i], level());
        }
    }

    [Fact]
    public void NeedsMapOntoFiveLevelsAndClampToHundred()
    {
        Game.Start();
        HungerManager hunger = Game.Controller<HungerManager>();
        FatigueManager fatigue = Game.Controller<FatigueManager>();
        MoodManager mood = Game.Controller<MoodManager>();
        CheckLevels(hunger.ChangeHungerValue, () => (int)hunger.hungerLevel);
        CheckLevels(fatigue.ChangeFatigueValue, () => (int)fatigue.fatigueLevel);
        CheckLevels(mood.ChangeDepressionValue, () => (int)mood.moodLevel);
    }

    [Fact]
    public void PeriodsChangeAtTheirBoundariesAndTheDayWraps()
    {
        Game.Start("wait 1");
        TimeManager time = Game.Controller<TimeManager>();
        float[] boundaries = { 25f, 75f, 150f, 200f, 250f };
        for (int i = 0; i < boundaries.Length; i++)
        {
            // Starting 0.02 before a boundary, one wait keeps period i and two more reach i + 1.
            time.timeInDay = boundaries[i] - 0.02f;
            Game.Play("wait 1");
            Assert.Equal((TimePeriod)i, time.timePeriod);
            Game.Play("wait 2");
            Assert.Equal((TimePeriod)(i + 1), time.timePeriod);
        }
        // From 299.99, the waits pass the day's end, so day becomes 1 and the period returns to
        // Dawn.
        time.timeInDay = 299.99f;
        Game.Play("wait 2");
        Assert.Equal(1f, time.day);
        Assert.Equal(TimePeriod.Dawn, time.timePeriod);
    }

    [Fact]
    public void ShopPhoneAndBenchRefuseWhatTheRulesForbid()
    {
        Game.Start("hold a 120", "press Interact", "hold a 60");
        Assert.False(Game.Controller<FatigueManager>().isSleeping);
        Assert.InRange(Game.Player.x, -3f, -2.9f);

        PlayerInventory inventory = Game.Controller<PlayerInventory>();
        // Cash is set below what the shop item and phone accept, so cash and slot 0 must stay
        // unchanged.
        inventory.cash = 0.34f;
        Game.Play("hold a 180", "press Interact", "buy 1");
        Assert.Equal(0.34f, inventory.cash);
        Assert.Null(inventory.inventoryItems[0]);

        inventory.cash = 0.19f;
        Game.Play("hold a 120", "press Interact");
        Assert.Equal(0.19f, inventory.cash);
    }

    [Fact]
    public void HungerAndSleepScaleTheWalkingSpeed()
    {
        Game.Start("wait 1");
        HungerManager hunger = Game.Controller<HungerManager>();
        float[] changes = { -20f, -10f, -25f, -25f };
        float[] speeds = { 1f, 0.75f, 0.5f, 0.25f };
        for (int i = 0; i < changes.Length; i++)
        {
            hunger.ChangeHungerValue(changes[i]);
            float x = Game.Player.x;
            Game.Play("hold d 60");
            // Each drop lowers hunger one level, and 60 steps of d must cover 1, 0.75, 0.5, then
            // 0.25 units.
            Assert.Equal(speeds[i], Game.Player.x - x, 0.01f);
        }
        Game.Controller<FatigueManager>().isSleeping = true;
        float sleeper = Game.Player.x;
        Game.Play("hold d 60");
        Assert.Equal(sleeper, Game.Player.x);
    }
}
