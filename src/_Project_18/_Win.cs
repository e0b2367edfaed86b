/*
 * Shows "You Win!" on the entering Player's winText; it does not stop play or reload the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Win : MonoBehaviour {
	private void OnTriggerEnter2D (Collider2D other) {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            play.winText.text = "You Win!";
        }
    }
}
