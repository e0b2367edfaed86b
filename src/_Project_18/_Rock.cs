/*
 * Clicking this object launches the cat rightward at catSpeed with gravity scale catGravity, then
 * raises catSpeed by 3 for the next click.
 */
using UnityEngine;

public class Rock : MonoBehaviour
{
    public GameObject cat;
    public float catSpeed;
    public float catGravity;

    // Use this for initialization
    private void Start()
    {

    }

    private void OnMouseDown()
    {
        cat.GetComponent<Rigidbody2D>().velocity = Vector2.right * catSpeed;
        cat.GetComponent<Rigidbody2D>().gravityScale = catGravity;
        catSpeed += 3;
    }
    private void Update()
    {
    }
}
