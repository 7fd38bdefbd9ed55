using UnityEngine;

public class CarControl : LayerOrder
{
    float loopStartTime;
    Vector3 startPlace;

    void Start()
    {
        // The position is captured once, so every loop restarts from the spawn point.
        loopStartTime = Time.time;
        startPlace = transform.position;
    }

    void Update()
    {
        ChangeOrder();

        // Drives left at 2 units per second for 21 seconds, about 42 units, then snaps back to the
        // spawn position.
        if (Time.time - loopStartTime < 21)
            transform.Translate(Vector3.left * 2 * Time.deltaTime);
        else
        {
            loopStartTime = Time.time;
            transform.position = startPlace;
        }
    }
}
