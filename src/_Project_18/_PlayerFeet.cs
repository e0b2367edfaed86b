/*
 * Keeps Player.groundCollisions as a count of current contacts: up by one on enter, down by one on
 * exit.
 */
using UnityEngine;

public class PlayerFeet : MonoBehaviour {
    public Player player;
    void OnCollisionEnter2D(Collision2D other)
    {
        player.groundCollisions += 1;
    }

    void OnCollisionExit2D(Collision2D other)
    {
        player.groundCollisions -= 1;
    }
}
