/*
 * Scrolls the main camera vertically while a Player is inside this trigger; entering stores the
 * Player, leaving clears it.
 */
using UnityEngine;

public class UpCameraMover : MonoBehaviour
{
    public float yDirection;
    private Player player;

    private void OnTriggerEnter2D(Collider2D other)
    {
        Player play = other.gameObject.GetComponentInParent<Player>();
        if (play != null)
        {
            player = play;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        Player play = other.gameObject.GetComponentInParent<Player>();
        if (play != null)
        {
            player = null;
        }
    }
    private void FixedUpdate()
    {
        if (player != null)
        {
            // With yDirection 1 and speed 3, the camera rises 3 units per second; negative values
            // move it down.
            float amount = yDirection * player.speed;
            Camera.main.transform.Translate(0, amount * Time.deltaTime, 0);
        }

    }
}
