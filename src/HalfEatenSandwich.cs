using UnityEngine;

/// <summary>
/// Free, worth 15 hunger.
/// </summary>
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
        HungerManager tempHungerManager = GameObject.FindWithTag("GameController").GetComponent<HungerManager>();
        tempHungerManager.Eat(nutritionalValue);
    }
}
