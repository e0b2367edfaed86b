/*
 * Scrolls the main camera sideways while a Player is inside this trigger: entering stores the
 * Player, leaving clears it.
 */
using UnityEngine;

public class CameraMover : MonoBehaviour
{
    public float xDirection;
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
            // With xDirection 1 and speed 3, the camera moves 3 units right per second; a negative
            // xDirection moves it left.
            float amount = xDirection * player.speed;
            Camera.main.transform.Translate(amount * Time.deltaTime, 0, 0);
        }

    }
}
