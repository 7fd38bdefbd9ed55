// The host's part of the game: builds the street scene from the game's classes, wired as the Unity
// inspector would wire it, and plays it from typed commands.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Street
{
    /// <summary>
    /// Set by Load and read by Command and Look: while the canvas is disabled, buy is refused and
    /// every UI image is reported hidden, whatever its own state.
    /// </summary>
    static Canvas canvas;

    /// <summary>
    /// Only builds objects; no script code runs here, because Awake, Start and Update are called
    /// only when Engine.Run plays a frame.
    /// </summary>
    public static void Load()
    {
        // Each new GameObject adds itself to Engine.objects. Without this, a second Load would
        // keep the old scene, and FindWithTag would return the old GameController because it was
        // created first.
        Engine.Clear();
        // A fixed seed makes each Random.Range draw repeat from one load to the next, so the same
        // commands give the same results.
        UnityEngine.Random.InitState(1);

        GameObject canvasObject = new GameObject("Canvas");
        canvas = canvasObject.AddComponent<Canvas>();
        // The canvas starts off; the start-screen script is handed this reference near the end of
        // Load.
        canvas.enabled = false;
        Image hungerIcon = Child("HungerIcon", canvasObject).AddComponent<Image>();
        Image fatigueIcon = Child("FatigueIcon", canvasObject).AddComponent<Image>();
        Image moodIcon = Child("MoodIcon", canvasObject).AddComponent<Image>();
        Text cashText = Child("CashText", canvasObject).AddComponent<Text>();
        // Four inventory slots, named Slot1 to Slot4, matching the 1-4 range that the use command
        // accepts.
        Button[] slots = Buttons("Slot", 4, canvasObject);
        GameObject dialogue = Child("DialoguePanel", canvasObject);
        // Status finds this panel by tag and prints its DialogueText child's text only while the
        // panel's Image is enabled, which it is not at load.
        dialogue.tag = "Dialogue";
        dialogue.AddComponent<Image>().enabled = false;
        Child("DialogueText", dialogue).AddComponent<Text>();
        GameObject storePanel = Child("StorePanel", canvasObject);
        // The buy command finds this panel by tag, and FindWithTag skips inactive objects, so
        // deactivating the panel is enough to make buy answer that the store is closed.
        storePanel.tag = "StorePanel";
        storePanel.AddComponent<Image>();
        // Six store slots, matching the 1-6 range of the buy command.
        Button[] storeSlots = Buttons("StoreSlot", 6, storePanel);
        GameObject lighting = Child("LightingPanel", canvasObject);
        lighting.AddComponent<Image>();
        lighting.AddComponent<LightingPanel>();
        GameObject moodPanel = Child("MoodPanel", canvasObject);
        moodPanel.AddComponent<Image>();
        moodPanel.AddComponent<MoodPanel>();

        GameObject controller = new GameObject("GameController");
        // Command, Status and the tests reach every manager through this one tag, so all of them
        // must stay on this object.
        controller.tag = "GameController";
        HungerManager hunger = controller.AddComponent<HungerManager>();
        hunger.hungerIcon = hungerIcon;
        (hunger.hungerState1, hunger.hungerState2, hunger.hungerState3, hunger.hungerState4, hunger.hungerState5) = (Art("hunger1"), Art("hunger2"), Art("hunger3"), Art("hunger4"), Art("hunger5"));
        FatigueManager fatigue = controller.AddComponent<FatigueManager>();
        fatigue.fatigueIcon = fatigueIcon;
        (fatigue.fatigueState1, fatigue.fatigueState2, fatigue.fatigueState3, fatigue.fatigueState4, fatigue.fatigueState5) = (Art("fatigue1"), Art("fatigue2"), Art("fatigue3"), Art("fatigue4"), Art("fatigue5"));
        MoodManager mood = controller.AddComponent<MoodManager>();
        mood.moodIcon = moodIcon;
        (mood.moodState1, mood.moodState2, mood.moodState3, mood.moodState4, mood.moodState5) = (Art("mood1"), Art("mood2"), Art("mood3"), Art("mood4"), Art("mood5"));
        TimeManager time = controller.AddComponent<TimeManager>();
        HighManager high = controller.AddComponent<HighManager>();
        (high.hungerManager, high.fatigueManager, high.moodManager, high.timeManager) = (hunger, fatigue, mood, time);
        // Awake still runs on the first frame, since the loop wakes every script on an active
        // object, but Start and Update skip these five until something enables them.
        hunger.enabled = fatigue.enabled = mood.enabled = time.enabled = high.enabled = false;
        // The player starts with 2 in cash and four empty slots, each shown with the empty sprite.
        PlayerInventory inventory = controller.AddComponent<PlayerInventory>();
        (inventory.cash, inventory.cashText, inventory.emptySprite, inventory.inventoryImages) = (2f, cashText, Art("empty"), slots);
        StoreManager store = controller.AddComponent<StoreManager>();
        (store.storeImageCollection, store.emptySprite) = (storeSlots, Art("empty"));

        GameObject events = new GameObject("EventController");
        events.tag = "EventController";
        GarbageScheduling garbage = events.AddComponent<GarbageScheduling>();
        events.AddComponent<ShopStockChanges>().storeManager = store;

        // The player's circle has radius 0.3, so it touches a radius 0.5 object once the centres
        // are within 0.8; the bench at x -2, for example, is touched from x -1.2 onward.
        // PlayerControl starts disabled, so keys move nothing until it is enabled.
        GameObject player = Thing("Player", 0f, 0f, 0.3f, "Player");
        player.AddComponent<PlayerControl>().enabled = false;
        player.AddComponent<PlayerAnimation>();
        player.AddComponent<Animator>();

        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        // Camera following also starts disabled.
        CameraControl follow = mainCamera.AddComponent<CameraControl>();
        (follow.Player, follow.enabled) = (player, false);
        new GameObject("StartScreen").AddComponent<StartGame>().canvas = canvas;

        Thing("Bench", -2f, 0f, 0.5f).AddComponent<Bench>();
        Thing("BeggingSpot", -4f, 0f, 0.5f).AddComponent<BeggingSpot>();
        Thing("ShopDoor", -6f, 0f, 0.5f).AddComponent<ShopToggle>();
        Thing("PublicPhone", -8f, 0f, 0.5f).AddComponent<publicPhone>();
        Thing("IceCreamStand", -10f, 0f, 0.5f).AddComponent<IceCreamStand>();
        // No radius means no collider, so the ice cream man never takes part in trigger messages;
        // the stand beside him does.
        Thing("IceCreamMan", -10f, 0.8f).AddComponent<IceCreamMan>();
        Thing("PurseLady", -12f, 0f, 0.5f).AddComponent<PurseLady>().conversationStrings = new[] { "Hey, that is my purse!", "Give it back, you thief." };
        GameObject tutorial = Thing("TutorialGuy", 2f, 0f, 0.5f);
        tutorial.AddComponent<TutorialGuy>().conversationStrings = new[] { "New on the street? Keep your hunger, fatigue and mood up.", "Beg, search the bins, sleep on the bench. Good luck!" };
        tutorial.AddComponent<Animator>();
        // Five bins at x 4, 6, 8, 10 and 12 (4 + 2i), named TrashCan1 to TrashCan5 and passed in
        // that order.
        garbage.trashCans = Enumerable.Range(0, 5).Select(i => Thing("TrashCan" + (i + 1), 4f + 2f * i, 0f, 0.5f).AddComponent<TrashCan>()).ToArray();

        GameObject dog = Thing("Dog", 0f, 1f, 0.5f);
        dog.AddComponent<DogControl>();
        dog.AddComponent<DogInteraction>();
        dog.AddComponent<Animator>();
        // This is the only object tagged Dog, so FindWithTag("Dog") finds it and not the untagged
        // dog above.
        GameObject roadDog = Thing("RoadDog", 2.75f, -1.5f, 0.5f, "Dog");
        roadDog.AddComponent<DogDeathControl>();
        DogDeathInteraction roadkill = roadDog.AddComponent<DogDeathInteraction>();
        roadDog.AddComponent<Animator>();
        roadkill.conversationStrings = new[] { "Woof!", "The dog wags its tail and wants to come along." };
        // The dead dog gets no collider; the bus gets radius 1 and the tag Killer.
        roadkill.deadDog = Thing("DeadDog", 2.75f, -3f);
        roadkill.bus = Thing("Bus", -25f, -3f, 1f, "Killer");
        // Both renderers start disabled, so Look reports both objects as hidden until they are
        // enabled.
        roadkill.deadDog.GetComponent<SpriteRenderer>().enabled = roadkill.bus.GetComponent<SpriteRenderer>().enabled = false;
        // A road zone with a collider of radius 2 but no SpriteRenderer, so Look never lists it.
        GameObject road = new GameObject("Roadkill");
        road.tag = "Roadkill";
        road.transform.position = new Vector3(2.75f, -4.5f);
        road.AddComponent<Collider2D>().radius = 2f;

        // The cars, the teacher and the lamp get no collider.
        Thing("Car1", 12f, -3.5f).AddComponent<CarControl>();
        Thing("Car2", 2f, -5.5f).AddComponent<CarControl>();
        Thing("Teacher", 0f, 3f).AddComponent<TeacherMove>();
        Thing("Lamp", -1f, 0.5f).AddComponent<Props>();
    }

    static Sprite Art(string name)
    {
        return Resources.Load<Sprite>("Images/" + name);
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        // Parenting makes the child inactive whenever the parent is, and lets
        // GetComponentInChildren reach it from the parent, as Status does for DialogueText.
        child.transform.SetParent(parent.transform);
        return child;
    }

    static Button[] Buttons(string name, int count, GameObject parent)
    {
        Button[] buttons = new Button[count];
        for (int i = 0; i < count; i++)
        {
            GameObject button = Child(name + (i + 1), parent);
            // The Image is added before the Button, so each Button's image property finds it.
            button.AddComponent<Image>();
            buttons[i] = button.AddComponent<Button>();
        }
        return buttons;
    }

    static GameObject Thing(string name, float x, float y, float radius = 0f, string tag = "Untagged")
    {
        GameObject thing = new GameObject(name);
        thing.tag = tag;
        thing.transform.position = new Vector3(x, y);
        thing.AddComponent<SpriteRenderer>();
        // A radius of 0 or less means no collider, so such a thing never triggers. Every thing
        // gets a SpriteRenderer, which puts it in Look's sprite list.
        if (radius > 0f)
        {
            thing.AddComponent<Collider2D>().radius = radius;
        }
        return thing;
    }

    // One command a call: what it prints, the status line last.
    public static string Command(string line)
    {
        // Empty entries are dropped, so repeated or leading spaces still give the expected word
        // count.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject controller = GameObject.FindWithTag("GameController");
        int n;
        // Only the last word is parsed; "press 5" also sets counted, but the press branch ignores
        // it.
        bool counted = int.TryParse(words.LastOrDefault(), out n);
        if (words.Length == 2 && words[0] == "press")
        {
            // Plays one frame with the key pressed and nothing held, e.g. "press Interact".
            Engine.Run(1, new string[0], words[1]);
        }
        else if (words.Length == 3 && words[0] == "hold" && counted)
        {
            // Keys are comma separated and held for n frames; "hold d,s 60" holds d and s for one
            // second of game time at 1/60 s a frame.
            Engine.Run(n, words[1].Split(','), null);
        }
        else if (words.Length == 2 && words[0] == "wait" && counted)
        {
            // A count of 0 or less plays no frames and only prints the status.
            Engine.Run(n, new string[0], null);
        }
        else if (words.Length == 2 && words[0] == "use" && counted && n >= 1 && n <= 4)
        {
            // The slot number is 1-based. No frame runs, so the item takes effect at once, without
            // any script's Update.
            controller.GetComponent<PlayerInventory>().UseItem(n - 1);
        }
        else if (words.Length == 2 && words[0] == "buy" && counted && n >= 1 && n <= 6)
        {
            // GameObject's bool conversion is false for null, so an inactive store panel counts as
            // closed.
            if (!canvas.enabled || !GameObject.FindWithTag("StorePanel"))
            {
                return "the store is closed\n" + Status();
            }
            controller.GetComponent<StoreManager>().BuyItem(n - 1);
        }
        else if (words.Length == 1 && words[0] == "look")
        {
            // No frame runs; the listing comes first, then the status line.
            return Look() + Status();
        }
        else
        {
            // This is the only branch that returns no status line.
            return "unknown command: " + line + " (press KEY, hold KEYS N, wait N, use 1-4, buy 1-6, look)\n";
        }
        return Status();
    }

    static string Status()
    {
        GameObject controller = GameObject.FindWithTag("GameController");
        TimeManager time = controller.GetComponent<TimeManager>();
        PlayerInventory inventory = controller.GetComponent<PlayerInventory>();
        Vector3 place = GameObject.FindWithTag("Player").transform.position;
        GameObject dialogue = GameObject.FindWithTag("Dialogue");
        // The quoted line is added only while the dialogue panel's Image is enabled. Its text
        // comes from the DialogueText child, because the panel has no Text of its own.
        string line = dialogue.GetComponent<Image>().enabled ? " | \"" + dialogue.GetComponentInChildren<Text>().text + "\"" : "";
        return string.Format("day {0} {1} {2:F1}s | player ({3:F2}, {4:F2}) | hunger {5}, fatigue {6}, mood {7} | {8} | slots {9}{10}\n",
            time.day, time.timePeriod, time.timeInDay, place.x, place.y,
            controller.GetComponent<HungerManager>().hungerLevel, controller.GetComponent<FatigueManager>().fatigueLevel, controller.GetComponent<MoodManager>().moodLevel,
            inventory.cashText.text, string.Join(", ", inventory.inventoryItems.Select(item => item == null ? "-" : item.GetType().Name)), line);
    }

    // Where the camera looks, and every object with a sprite or an image.
    static string Look()
    {
        Vector3 view = Camera.main.transform.position;
        StringBuilder screen = new StringBuilder(string.Format("Main Camera at ({0:F2}, {1:F2})\n", view.x, view.y));
        // Objects are listed in creation order. Objects with neither a sprite renderer nor an
        // image are skipped, such as the controllers, the canvas and the road zone.
        foreach (GameObject thing in Engine.objects)
        {
            SpriteRenderer sprite = thing.GetComponent<SpriteRenderer>();
            Image image = thing.GetComponent<Image>();
            // A sprite renderer takes precedence, though no object built by Load carries both it
            // and an image.
            if (sprite != null)
            {
                screen.AppendFormat("{0} at ({1:F2}, {2:F2}) {3} order {4}\n", thing.name, thing.transform.position.x, thing.transform.position.y,
                    thing.activeInHierarchy && sprite.enabled ? "shown" : "hidden", sprite.sortingOrder);
            }
            else if (image != null)
            {
                // An image counts as shown only when its object is active, the image is enabled
                // and the canvas is enabled.
                screen.AppendFormat("{0} {1} sprite {2} colour {3}\n", thing.name, thing.activeInHierarchy && image.enabled && canvas.enabled ? "shown" : "hidden",
                    image.sprite == null ? "-" : image.sprite.name, image.color);
            }
        }
        return screen.ToString();
    }
}
