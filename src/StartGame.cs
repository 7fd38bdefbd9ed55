/*
 * Waits for the X key, then enables HighManager, player movement, camera follow and the canvas,
 * and destroys its own object so this runs once.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
    /// <summary>
    /// The only reference not looked up in Start, so it must be assigned in the Inspector.
    /// </summary>
    public Canvas canvas;
    public PlayerControl player;
    public CameraControl camera;
    public HighManager manager;
    void Start()
    {
        camera = Camera.main.GetComponent<CameraControl>();
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
        manager = GameObject.FindGameObjectWithTag("GameController").GetComponent<HighManager>();
    }

    void Update()
    {
        if (Input.GetKeyDown("x"))
        {
            manager.enabled = true;
            player.enabled = true;
            camera.enabled = true;
            canvas.enabled = true;
            Destroy(gameObject);
        }
    }
}
