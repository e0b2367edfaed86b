/*
 * While a Player stays in this area, its jumpStrength is set to 6; leaving sets it to 8, whatever
 * it was before entering.
 */
using UnityEngine;

public class NoJumpTrap : MonoBehaviour {
	private void OnTriggerStay2D (Collider2D other) {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            play.jumpStrength = 6f;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        Player play = other.GetComponentInParent<Player>();
        if (play != null)
        {
            play.jumpStrength = 8f;
        }
    }
}
