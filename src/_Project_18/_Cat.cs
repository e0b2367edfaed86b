/*
 * Each frame, sets its Rigidbody2D velocity from the horizontal and vertical input axes scaled by
 * speed; holding Space replaces the vertical velocity with a fixed 5.
 */
using UnityEngine;

public class Cat : MonoBehaviour {
    public float speed = 8;
    public float gravity;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        Vector2 velocity = body.velocity;
        velocity.x = Input.GetAxis("Horizontal") * speed;
        velocity.y = Input.GetAxis("Vertical") * speed;
        if (Input.GetKey(KeyCode.Space))
        {
            velocity.y = 5;
        }
        body.velocity = velocity;
    }
}
