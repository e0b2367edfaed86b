/*
 * On Player contact, sets an upward velocity of 4 and a gravity scale of 1, so the object pops up
 * and then falls.
 */
using UnityEngine;

public class CoinFly : MonoBehaviour {
	private void OnTriggerEnter2D (Collider2D other) {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            float jumpStrength = 4f;

            Rigidbody2D body = GetComponent<Rigidbody2D>();

            Vector2 velocity = body.velocity;
            velocity.y = jumpStrength;
            body.velocity = velocity;
            body.gravityScale = 1;
        }
    }
}
