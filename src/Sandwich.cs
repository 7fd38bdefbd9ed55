/*
 * Store food item priced at 0.35 that restores 50 hunger through the HungerManager on the
 * GameController object when consumed.
 */
using UnityEngine;

public class Sandwich : ConsumableItem
{
    float nutritionalValue = 50f;

    public Sandwich()
    {
        price = 0.35f;
        sprite = Resources.Load<Sprite>("Images/sandwich");
    }

    protected override void Consume()
    {
        GameObject.FindWithTag("GameController").GetComponent<HungerManager>().Eat(nutritionalValue);
    }
}
