/*
 * Moves its Rigidbody2D with the arrow keys at speed and, when clicked, launches it left at a
 * fixed 20 with gravity switched on.
 */
using UnityEngine;

public class Pika : MonoBehaviour
{
    public float speed = 20;

    // Start is called before the first frame update
    private void Start()
    {

    }


    private void OnMouseDown()
    {
        GetComponent<Rigidbody2D>().velocity = Vector2.left * 20;
        GetComponent<Rigidbody2D>().gravityScale = 1;
    }

    private void Update()
    {
        // Releasing either arrow stops all motion, vertical included; a still-held arrow then sets
        // velocity again in the same frame, and right wins if both are held.
        if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow))
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        if (Input.GetKey(KeyCode.LeftArrow))
            GetComponent<Rigidbody2D>().velocity = Vector2.left * speed;

        if (Input.GetKey(KeyCode.RightArrow))
            GetComponent<Rigidbody2D>().velocity = Vector2.right * speed;
    }
}
