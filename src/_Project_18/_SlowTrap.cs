/*
 * Scales the Player's speed by speedFactor on entering and divides it back on leaving, so 3
 * becomes 1.5 inside and 3 again outside.
 */
using UnityEngine;

public class SlowTrap : MonoBehaviour {
    public float speedFactor = 0.5f;
    private void OnTriggerEnter2D (Collider2D other) {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            play.speed *= speedFactor;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            play.speed /= speedFactor;
        }
    }
}
