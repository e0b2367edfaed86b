/*
 * One-time pickup that multiplies the entering Player's speed by speedFactor, halving it by
 * default, then destroys itself.
 */
using UnityEngine;

public class SlowDown : MonoBehaviour
{
    public Player player;
    public GameObject confirmNotice;
    public float speedFactor = 0.5f;
    private void OnTriggerEnter2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            player = play;
            player.speed *= speedFactor;
            Destroy(gameObject);
        }

    }
}
