/*
 * Trigger that destroys its own object when a Player enters, without changing any Player state.
 */
using UnityEngine;

public class BoxCoin : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            Destroy(gameObject);
        }
    }
}
