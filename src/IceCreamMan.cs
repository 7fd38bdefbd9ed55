/*
 * Sets its sprite to sorting order 1 or -2 around the player each frame.
 */
using UnityEngine;

public class IceCreamMan : LayerOrder
{
    void Update()
    {
        ChangeOrder(1, 2);
    }
}
