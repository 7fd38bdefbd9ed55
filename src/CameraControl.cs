/*
 * Moves the camera one axis at a time to chase the player. It steps at the player's base speed
 * only while a matching direction key is held, the player is already past the camera's centre on
 * that axis, and the camera is still inside fixed world limits.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public float speed;
    
    public GameObject Player;
    public PlayerControl playerScript;

    // These values are hardcoded for now because we had problems with object references to the tilemap etc.
    float leftLimit = -16.54f;
    float rightLimit = 13.34f;
    float upperLimit = 8.27f;
    float lowerLimit = -8.23f;

    void Awake()
    {
        // Player must be assigned in the Inspector; Awake runs before any Update, so playerScript
        // is ready on the first frame.
        playerScript = Player.GetComponent<PlayerControl>();
    }

    // Update is called once per frame
    void Update()
    {
        speed = playerScript.moveSpeed;

        // With player x 2 and camera x 1.5 the camera steps right; with player x 1 it stays put
        // even while the key is held.
        if ((Input.GetKey("right") || Input.GetKey("d")) && transform.position.x <= rightLimit && Player.transform.position.x > transform.position.x)
        {
            transform.Translate(Vector2.right * speed * Time.deltaTime);
        }
        else if ((Input.GetKey("left") || Input.GetKey("a")) && transform.position.x >= leftLimit)
        {
            if (Player.transform.position.x < transform.position.x)
            {
                transform.Translate(Vector2.right * -speed * Time.deltaTime);
            }
        }

        if ((Input.GetKey("up") || Input.GetKey("w")) && transform.position.y <= upperLimit && Player.transform.position.y > transform.position.y)
        {
            transform.Translate(Vector2.up * speed * Time.deltaTime);
        }
        else if ((Input.GetKey("down") || Input.GetKey("s")) && transform.position.y >= lowerLimit)
        {
            if (Player.transform.position.y < transform.position.y)
            {
                transform.Translate(Vector2.up * -speed * Time.deltaTime);
            }
        }
    }
}
