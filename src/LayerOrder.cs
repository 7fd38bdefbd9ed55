/*
 * Base for sprites that sort in front of or behind the player by comparing world y; subclasses
 * call ChangeOrder from their own Update.
 */
using UnityEngine;

public abstract class LayerOrder : MonoBehaviour
{
    SpriteRenderer sprite;
    GameObject player;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        sprite = GetComponent<SpriteRenderer>();
    }

    public void ChangeOrder()
    {
        if (player.transform.position.y > transform.position.y)
        {
            sprite.sortingOrder = 1;
        }
        else if (player.transform.position.y < transform.position.y)
        {
            sprite.sortingOrder = -1;
        }
    }
    /// <summary>
    /// backOrder is negated, so passing 2 yields -2; when both y values are equal, the order stays
    /// unchanged.
    /// </summary>
    public void ChangeOrder(int frontOrder, int backOrder)
    {
        if (player.transform.position.y > transform.position.y)
        {
            sprite.sortingOrder = frontOrder;
        }
        else if (player.transform.position.y < transform.position.y)
        {
            sprite.sortingOrder = -backOrder;
        }
    }
}
