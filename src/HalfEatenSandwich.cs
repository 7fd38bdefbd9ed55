/*
 * Free food item that restores 15 hunger through the HungerManager on the GameController object
 * when consumed.
 */
using UnityEngine;

public class HalfEatenSandwich : ConsumableItem
{
    float nutritionalValue = 15f;

    public HalfEatenSandwich()
    {
        price = 0f;
        sprite = Resources.Load<Sprite>("Images/halfSandwich");
    }

    protected override void Consume()
    {
        GameObject.FindWithTag("GameController").GetComponent<HungerManager>().Eat(nutritionalValue);
    }
}
