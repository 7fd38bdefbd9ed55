using UnityEngine;

/// <summary>
/// Adds 10 hunger and 10 mood.
/// </summary>
public class IceCream : ConsumableItem
{
    float nutritionalValue = 10f;
    float moodValue = 10f;

    public IceCream()
    {
        price = 1.5f;
        sprite = Resources.Load<Sprite>("Images/iceCream");
    }

    protected override void Consume()
    {
        GameObject tempObject = GameObject.FindWithTag("GameController");

        HungerManager tempHungerManager = tempObject.GetComponent<HungerManager>();
        tempHungerManager.Eat(nutritionalValue);

        MoodManager tempMoodManager = tempObject.GetComponent<MoodManager>();
        tempMoodManager.ImmediateAction(moodValue);
    }
}
