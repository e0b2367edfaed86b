using UnityEngine;

public class Wood : MonoBehaviour {
    public GameObject pika;
    public float pikaSpeed;
    public float pikaGravity;

    // Use this for initialization
    void Start()
    {

    }

    void OnMouseDown()
    {
        pika.GetComponent<Rigidbody2D>().velocity = Vector2.left * pikaSpeed;
        pika.GetComponent<Rigidbody2D>().gravityScale = pikaGravity;
        // Each later click launches the pika 2 faster leftward than the one before.
        pikaSpeed += 2;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
