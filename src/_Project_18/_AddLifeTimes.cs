/*
 * Pickup that adds two to an entering Player's lifeTimes, destroys itself, logs the new total and
 * refreshes the life label.
 */
using UnityEngine;

public class AddLifeTimes : MonoBehaviour {
	private void OnTriggerEnter2D (Collider2D other) {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            play.lifeTimes += 2;
            Destroy(gameObject);
            print("Life Times: " + play.lifeTimes);
            play.LifeTimesCount();
        }
    }
}
