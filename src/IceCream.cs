/*
 * Food item priced at 1.5. When consumed, it adds 10 hunger and applies an immediate +10 mood
 * change through the managers on the GameController object.
 */
using UnityEngine;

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
        GameObject gameController = GameObject.FindWithTag("GameController");

        gameController.GetComponent<HungerManager>().Eat(nutritionalValue);
        gameController.GetComponent<MoodManager>().ImmediateAction(moodValue);
    }
}
