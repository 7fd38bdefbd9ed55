using UnityEngine;

public class Props : LayerOrder
{
    // Update is called once per frame
    void Update()
    {
        // Re-sorts every frame so the player can walk behind or in front of the prop.
        ChangeOrder();
    }
}
