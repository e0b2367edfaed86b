/*
 * Coin whose reaction to a Player depends on coinflag, which drops by one on each trigger exit: a
 * positive value bounces it upward, zero or less collects it.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    public int coinflag;

    private void OnTriggerEnter2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if (play != null && coinflag<=0)
        {
            play.coins += 1;
            Destroy(gameObject);
            play.CoinsCount();
        }

        // When coinflag is exactly 0, both this branch and the collect branch run.
        if (play != null && coinflag>=0)
        {
            float jumpStrength = 5f;

            Rigidbody2D body = GetComponent<Rigidbody2D>();

            Vector2 velocity = body.velocity;
            velocity.y = jumpStrength;
            body.velocity = velocity;
            body.gravityScale = 1;

        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        coinflag -= 1;
    }
}
