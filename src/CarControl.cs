using UnityEngine;

public class CarControl : LayerOrder
{
    float timeSinceLast;
    Vector3 startPlace;

    void Start()
    {
        // Start time and position are captured once, so every loop restarts from the spawn point.
        timeSinceLast = Time.time;
        startPlace = transform.position;
    }

    void Update()
    {
        ChangeOrder();

        // Drives left at 2 units per second for 21 seconds, about 42 units, then snaps back to the
        // spawn position.
        if (Time.time - timeSinceLast < 21)
            transform.Translate(Vector3.left * 2 * Time.deltaTime);
        else
        {
            timeSinceLast = Time.time;
            transform.position = startPlace;
        }
    }
}
