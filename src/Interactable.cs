using UnityEngine;

/// <summary>
/// Base for everything the player can use with the Interact button.
/// </summary>
public abstract class Interactable : LayerOrder
{
    public abstract void Interact();
}
