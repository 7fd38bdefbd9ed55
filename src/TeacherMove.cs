/*
 * Paces the teacher between world x -1.2 and 0.5, flipping the sprite horizontally at each end.
 */
using UnityEngine;

public class TeacherMove : MonoBehaviour
{
    bool facingLeft;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // facingLeft starts false, so the first leg is leftward with scale x -1 until x reaches
        // -1.2.
        if (!facingLeft)
        {
            transform.localScale = new Vector3(-1, 1, 1);
            transform.Translate(Vector2.right * -1f * Time.deltaTime);

            if (transform.position.x <= -1.2)
            {
                facingLeft = true;
            }
        }
        else
        {
            transform.localScale = new Vector3(1, 1, 1);
            transform.Translate(Vector2.right * 1f * Time.deltaTime);

            if (transform.position.x >= 0.5f)
            {
                facingLeft = false;
            }
        }
    }
}
