/*
 * Hazard that takes half a life from each entering Player and, once lifeTimes reaches zero, shows
 * a lose message and a countdown before reloading the current scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class DeathTrap : MonoBehaviour {
	/// <summary>
	/// Returning IEnumerator makes Unity run this trigger callback as a coroutine, so the waits
	/// below delay the restart without blocking the game.
	/// </summary>
	private IEnumerator OnTriggerEnter2D (Collider2D other) {
        Player triggerPlayer = other.GetComponentInParent<Player>();
        if (triggerPlayer != null)
        {
            // Starting from 3 lives, the sixth entry brings lifeTimes to 0.
            triggerPlayer.lifeTimes -= 0.5;
            print("Life Times: " + triggerPlayer.lifeTimes);
            triggerPlayer.LifeTimesCount();

        }
        if (triggerPlayer != null && triggerPlayer.lifeTimes <= 0)
        {
            print("You lose! :(");
            triggerPlayer.loseText.text = "You Lose!";

            yield return new WaitForSeconds(1);
            triggerPlayer.loseText.text = "New game starts in: 3";
            yield return new WaitForSeconds(1);
            triggerPlayer.loseText.text = "New game starts in: 2";
            yield return new WaitForSeconds(1);
            triggerPlayer.loseText.text = "New game starts in: 1";
            yield return new WaitForSeconds(1);

            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadScene(scene.name);
        }
        
    }
}
