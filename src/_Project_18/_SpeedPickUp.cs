/*
 * Pickup offered while a Player is inside: entering shows confirmNotice and stores the Player,
 * leaving hides the notice and clears it, and pressing E in between multiplies speed by
 * speedFactor and destroys the pickup.
 */
using UnityEngine;

public class SpeedPickUp : MonoBehaviour
{
    public Player player;
    public GameObject confirmNotice;
    public float speedFactor = 1.5f;


    private void OnTriggerEnter2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if(play != null)
        {
            player = play;
            confirmNotice.SetActive(true);
        }

    }

    private void OnTriggerExit2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if (play !=null)
        {
            confirmNotice.SetActive(false);
            player = null;
        }
    }

    private void Update()
    {
        if (player != null && Input.GetKeyDown(KeyCode.E))
        {
            // With the default 1.5, a speed of 3 becomes 4.5.
            player.speed *= speedFactor;
            Destroy(gameObject);

        }
    }

}
