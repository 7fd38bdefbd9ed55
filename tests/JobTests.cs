/*
 * Each test rebuilds the street through Street.Load, directly or via Game.Start, plays it with the
 * commands a user types, and checks the state the scripts leave behind. Frame counts are game time
 * at 60 frames a second, so wait 60 is one second. The walking test expects about one unit a
 * second per held axis, which is how the hold counts below reach objects placed at fixed x
 * positions by Street.Load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void EscapeQuitsOnlyAfterTheStartScreen()
    {
        Street.Load();
        // This escape comes before x, so it is expected to leave hasQuit false; the same key after
        // x must set it.
        Street.Command("press escape");
        Assert.False(Application.hasQuit);
        Game.Play("press x", "press escape");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void PlayerWalksAnimatesAndFreezesInDialogue()
    {
        // Sixty frames of d and s are one second; the expected ranges mean about one unit on each
        // axis.
        Game.Start("hold d,s 60");
        Assert.InRange(Game.Player.x, 0.99f, 1.01f);
        Assert.InRange(Game.Player.y, -1f, -0.95f);
        Assert.Equal(1f, GameObject.FindWithTag("Player").GetComponent<Animator>().GetFloat("Speed"));

        // Back up to y 0, then right to x 2 at the tutorial guy; after Interact, holding d must
        // leave the player within 0.05 of x 2 with Speed 0.
        Game.Play("hold w 60", "hold d 60", "press Interact", "hold d 60");
        // wait 1 plays a frame and returns the status, which quotes the dialogue while it is
        // shown.
        Assert.Contains("New on the street?", Street.Command("wait 1"));
        Assert.InRange(Game.Player.x, 1.95f, 2f);
        Assert.Equal(0f, GameObject.FindWithTag("Player").GetComponent<Animator>().GetFloat("Speed"));
    }

    [Fact]
    public void CameraFollowsThePlayerInsideItsLimits()
    {
        // Fifteen seconds to the right; the camera is expected near x 13.37 and no further.
        Game.Start("hold d 900");
        Assert.InRange(Camera.main.transform.position.x, 13.34f, 13.4f);
        Game.Play("hold a,s 600");
        Assert.InRange(Camera.main.transform.position.x, 4.95f, 5.05f);
        Assert.InRange(Camera.main.transform.position.y, -8.3f, -8.23f);
    }

    [Fact]
    public void NeedsDrainChangeLevelsIconsAndTheMoodPanel()
    {
        // 13200 frames are 220 seconds with no input.
        Game.Start("wait 13200");
        Assert.Equal(HungerLevel.VeryHungry, Game.Controller<HungerManager>().hungerLevel);
        Assert.Equal(FatigueLevel.Tired, Game.Controller<FatigueManager>().fatigueLevel);
        Assert.Equal(MoodLevel.Suicidal, Game.Controller<MoodManager>().moodLevel);
        Assert.Contains("MoodIcon shown sprite Images/mood5", Street.Command("look"));
        Assert.Equal(0.5f, Game.Thing("MoodPanel").GetComponent<Image>().color.a);
    }

    [Fact]
    public void ClockRunsThroughPeriodsAndTintsTheLight()
    {
        Game.Start("wait 1560");
        Assert.Equal(TimePeriod.Morning, Game.Controller<TimeManager>().timePeriod);
        Game.Play("wait 601");
        // Comparing ToString forms checks the colour to three decimals, which an exact float
        // comparison would not allow.
        Assert.Equal(new Color(0.73f, 0.58f, 0.32f, 0.2f).ToString(), Game.Thing("LightingPanel").GetComponent<Image>().color.ToString());
    }

    [Fact]
    public void BinsGiveTheirItemsCostMoodWhenEmptyAndFollowTheSchedule()
    {
        // Starting from x 0, four seconds right reaches the first bin at x 4, and two more reach
        // the second at x 6.
        Game.Start("hold d 240", "press Interact", "hold d 120", "press Interact");
        PlayerInventory inventory = Game.Controller<PlayerInventory>();
        Assert.Equal("HalfEatenSandwich", inventory.inventoryItems[0].GetType().Name);
        Assert.Equal("Purse", inventory.inventoryItems[1].GetType().Name);

        MoodManager mood = Game.Controller<MoodManager>();
        // Mood is raised by 100 and lowered by 9.5 before the now empty second bin is searched
        // again.
        mood.ChangeDepressionValue(100f);
        mood.ChangeDepressionValue(-9.5f);
        Game.Play("press Interact");
        Assert.Equal(MoodLevel.Happy, mood.moodLevel);

        TrashCan[] bins = GameObject.FindWithTag("EventController").GetComponent<GarbageScheduling>().trashCans;
        // With all four slots full, the item in the third bin at x 8 is expected to stay there.
        inventory.inventoryItems[2] = inventory.inventoryItems[3] = new Sandwich();
        Game.Play("hold d 120", "press Interact");
        Assert.NotNull(bins[2].content);
        // 1200 frames are 20 seconds, after which every bin is expected empty; 50 more seconds
        // refill the second.
        Game.Play("wait 1200");
        Assert.All(bins, bin => Assert.Null(bin.content));
        Game.Play("wait 3000");
        Assert.NotNull(bins[1].content);
    }

    [Fact]
    public void ShopOpensSellsForExactCashDepletesAtNoonAndRestocksInTheEvening()
    {
        // Six seconds left reaches the shop door at x -6. Cash going from 2 to 1.65 means the
        // first item costs 0.35.
        Game.Start("hold a 360", "press Interact", "buy 1");
        PlayerInventory inventory = Game.Controller<PlayerInventory>();
        Assert.Equal("Sandwich", inventory.inventoryItems[0].GetType().Name);
        Assert.Equal(1.65f, inventory.cash, 0.001f);
        // Exactly 0.35 is expected to be enough for the second item, leaving 0.
        inventory.cash = 0.35f;
        Game.Play("buy 2");
        Assert.Equal(0f, inventory.cash);
        Assert.NotNull(inventory.inventoryItems[1]);

        StoreManager store = Game.Controller<StoreManager>();
        inventory.inventoryItems[2] = inventory.inventoryItems[3] = new Sandwich();
        inventory.cash = 1f;
        // With a full inventory the purchase is expected to take no cash and leave the item in the
        // store.
        Game.Play("buy 3");
        Assert.Equal(1f, inventory.cash);
        Assert.NotNull(store.storeCollection[2]);
        // 70 seconds later the store is expected empty, and 125 seconds after that it is expected
        // full of sandwiches.
        Game.Play("wait 4200");
        Assert.All(store.storeCollection, item => Assert.Null(item));
        Game.Play("wait 7500");
        Assert.All(store.storeCollection, item => Assert.IsType<Sandwich>(item));
        Game.Play("press Interact");
        // After the last Interact, buy must hit Command's closed-store answer.
        Assert.Contains("the store is closed", Street.Command("buy 1"));
    }

    [Fact]
    public void InventoryItemsDoWhatTheirClassesSay()
    {
        // No commands run after x, so each item below is added directly.
        Game.Start();
        PlayerInventory inventory = Game.Controller<PlayerInventory>();
        HungerManager hunger = Game.Controller<HungerManager>();
        MoodManager mood = Game.Controller<MoodManager>();
        inventory.AddItem(new Sandwich());
        inventory.AddItem(new HalfEatenSandwich());
        inventory.AddItem(new IceCream());
        // The second bin's starting item is the purse that the bin test picks up.
        inventory.AddItem(GameObject.FindWithTag("EventController").GetComponent<GarbageScheduling>().trashCans[1].content);

        hunger.ChangeHungerValue(-100f);
        Game.Play("use 1");
        Assert.Equal(HungerLevel.Hungry, hunger.hungerLevel);
        hunger.ChangeHungerValue(-40f);
        Game.Play("use 2");
        Assert.Equal(HungerLevel.VeryHungry, hunger.hungerLevel);
        hunger.ChangeHungerValue(-10f);
        mood.ChangeDepressionValue(-100f);
        mood.ChangeDepressionValue(15f);
        Game.Play("use 3");
        Assert.Equal(HungerLevel.VeryHungry, hunger.hungerLevel);
        Assert.Equal(MoodLevel.VerySad, mood.moodLevel);
        mood.ChangeDepressionValue(100f);
        mood.ChangeDepressionValue(-0.5f);
        Game.Play("use 4");
        // Cash rising from 2 to 3.5 means the purse item adds 1.5.
        Assert.Equal(3.5f, inventory.cash);
        Assert.Equal(MoodLevel.Happy, mood.moodLevel);
        Assert.All(inventory.inventoryItems, item => Assert.Null(item));
        // An emptied slot must show the empty sprite again.
        Assert.Equal("Images/empty", inventory.inventoryImages[3].image.sprite.name);
    }

    [Fact]
    public void BeggingDrainsMoodDespiteTheDogThenRewards()
    {
        // Four seconds left reaches the begging spot at x -4; reseeding with 0 fixes the draws
        // begging makes from here.
        Game.Start("hold a 240");
        UnityEngine.Random.InitState(0);
        MoodManager mood = Game.Controller<MoodManager>();
        mood.ChangeDepressionValue(100f);
        mood.ChangeDepressionValue(-8f);
        Game.Play("press Interact", "wait 250");
        Assert.Equal(MoodLevel.Happy, mood.moodLevel);
        Game.Play("wait 60");
        // The extra second after the 250 frames must add 0.04 to the 2 in cash.
        Assert.Equal(2.04f, Game.Controller<PlayerInventory>().cash, 0.001f);
    }

    [Fact]
    public void BenchSleepsAnExhaustedPlayerAndWakesHim()
    {
        // Two seconds left reaches the bench at x -2.
        Game.Start("hold a 120");
        FatigueManager fatigue = Game.Controller<FatigueManager>();
        fatigue.ChangeFatigueValue(-80f);
        // While sleeping, holding a must leave the player within 0.05 of x -2.
        Game.Play("press Interact", "hold a 60");
        Assert.True(fatigue.isSleeping);
        Assert.InRange(Game.Player.x, -2f, -1.95f);
        Assert.Equal(FatigueLevel.VeryTired, fatigue.fatigueLevel);

        // After waking, a second of a moves the player about one unit, to near x -2.95.
        Game.Play("press Interact", "hold a 60");
        Assert.False(fatigue.isSleeping);
        Assert.InRange(Game.Player.x, -3f, -2.9f);
    }

    [Fact]
    public void CaffeineRaisesEnergyAndDoublesTheDrainUntilFull()
    {
        Game.Start();
        FatigueManager fatigue = Game.Controller<FatigueManager>();
        fatigue.ChangeFatigueValue(-30f);
        fatigue.TakeCaffeine(10f);
        Assert.Equal(FatigueLevel.Alert, fatigue.fatigueLevel);
        Assert.Equal(0.006f, fatigue.fatigueRate);
        fatigue.ChangeFatigueValue(100f);
        Assert.Equal(fatigue.fatigueDefaultRate, fatigue.fatigueRate);
    }

    [Fact]
    public void PettingTheDogRaisesMoodAndStopsIt()
    {
        // Thirty frames of w move the player half a unit up, toward the dog that starts at (0, 1).
        Game.Start("wait 120", "hold w 30", "press Interact");
        GameObject dog = Game.Thing("Dog");
        float x = dog.transform.position.x;
        // The dog is expected to stay still through 110 frames (about 1.8 seconds) and to move
        // again by 130.
        Game.Play("wait 110");
        Assert.Equal(x, dog.transform.position.x);
        Assert.Equal(0f, dog.GetComponent<Animator>().GetFloat("Speed"));
        Assert.Equal(MoodLevel.Sad, Game.Controller<MoodManager>().moodLevel);
        Game.Play("wait 20");
        Assert.NotEqual(x, dog.transform.position.x);
    }

    [Fact]
    public void RoadDogFollowsThePlayerOntoTheRoadAndTheBusKillsIt()
    {
        // Game.Start returns only the last command's output, so Woof! must come from the Interact
        // press.
        Assert.Contains("Woof!", Game.Start("hold d 210", "hold s 60", "press Interact"));
        Game.Play("press Interact", "press Interact", "hold s 45", "wait 60");
        // This finds the road dog, the only object with that tag.
        GameObject dog = GameObject.FindWithTag("Dog");
        Assert.True(dog.GetComponent<DogDeathInteraction>().isActive);
        Assert.True(dog.transform.position.y < -1.5f);
        // Before the bus appears, the dog is expected to have followed below its start at y -1.5.
        Assert.False(Game.Thing("Bus").GetComponent<SpriteRenderer>().enabled);

        Game.Play("wait 60");
        Assert.True(Game.Thing("Bus").GetComponent<SpriteRenderer>().enabled);
        Game.Play("wait 120");
        Assert.False(dog.GetComponent<SpriteRenderer>().enabled);
        Assert.True(Game.Thing("DeadDog").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void PurseLadyTakesHerPurseBackAfterHerLines()
    {
        // Six seconds right reaches the second bin at x 6 with its purse; eighteen seconds left
        // then reach the purse lady at x -12.
        Game.Start("hold d 360", "press Interact", "hold a 1080");
        Assert.Contains("Hey, that is my purse!", Street.Command("press Interact"));
        Game.Play("press Interact");
        MoodManager mood = Game.Controller<MoodManager>();
        mood.ChangeDepressionValue(100f);
        mood.ChangeDepressionValue(-9f);
        Game.Play("press Interact");
        Assert.Equal(MoodLevel.Happy, mood.moodLevel);
        Assert.All(Game.Controller<PlayerInventory>().inventoryItems, item => Assert.Null(item));

        // Status quotes dialogue only while it is shown, so output with no quote mark means no
        // line is spoken.
        Assert.DoesNotContain("\"", Street.Command("press Interact"));
        Assert.Equal(MoodLevel.Happy, mood.moodLevel);
    }

    [Fact]
    public void TutorialGuyTalksThenRunsOff()
    {
        Game.Start("hold d 120", "press Interact", "press Interact", "press Interact", "wait 590");
        Assert.InRange(Game.Thing("TutorialGuy").transform.position.x, -18.1f, -17.5f);
        // Look also lists hidden objects, so an absent name means the object has left
        // Engine.objects, as destroyed objects do at the end of a frame.
        Assert.DoesNotContain("TutorialGuy", Game.Play("wait 20", "look"));
    }

    [Fact]
    public void PhoneCallCostsTwentyCents()
    {
        // Eight seconds left reaches the phone at x -8; cash must fall from 2 to 1.8.
        Game.Start("hold a 480", "press Interact");
        Assert.Equal(1.8f, Game.Controller<PlayerInventory>().cash, 0.001f);
    }

    [Fact]
    public void IceCreamStandSellsAnIceCreamWhileTheCashLasts()
    {
        // Ten seconds left reaches the stand at x -10; two presses must turn 2 in cash into 0.5
        // and one ice cream.
        Game.Start("hold a 600", "press Interact", "press Interact");
        PlayerInventory inventory = Game.Controller<PlayerInventory>();
        Assert.Equal(0.5f, inventory.cash);
        Assert.Equal(new[] { "IceCream", "-", "-", "-" }, inventory.inventoryItems.Select(item => item == null ? "-" : item.GetType().Name));

        inventory.inventoryItems[1] = inventory.inventoryItems[2] = inventory.inventoryItems[3] = new Sandwich();
        inventory.cash = 2f;
        // With every slot full, no cash is expected to be taken.
        Game.Play("press Interact");
        Assert.Equal(2f, inventory.cash);
    }

    [Fact]
    public void CarsLoopTheTeacherWalksAndPropsSortAroundThePlayer()
    {
        Game.Start("wait 600");
        // In ten seconds Car1 is expected to go from x 12 to about -8, and eleven seconds later to
        // be back near 12.
        Assert.InRange(Game.Thing("Car1").transform.position.x, -8.1f, -7.9f);
        Game.Play("wait 660");
        Assert.InRange(Game.Thing("Car1").transform.position.x, 11.9f, 12f);
        Assert.InRange(Game.Thing("Teacher").transform.position.x, -1.22f, 0.52f);
        // The player at y 0 is below the lamp at y 0.5, with order -1 expected; one second of w
        // puts the player above it, with order 1 expected.
        Assert.Equal(-1, Game.Thing("Lamp").GetComponent<SpriteRenderer>().sortingOrder);
        Game.Play("hold w 60");
        Assert.Equal(1, Game.Thing("Lamp").GetComponent<SpriteRenderer>().sortingOrder);
    }
}
