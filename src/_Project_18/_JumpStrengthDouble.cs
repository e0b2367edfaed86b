/*
 * Pickup that multiplies the entering Player's jumpStrength by jumpFactor and destroys itself;
 * with the default 1.3, a strength of 5 becomes 6.5.
 */
using UnityEngine;

public class JumpStrengthDouble : MonoBehaviour {
    public float jumpFactor = 1.3f;
    private void OnTriggerEnter2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            play.jumpStrength *= jumpFactor;
            Destroy(gameObject);
        }
    }
}
