using UnityEngine;

public class JumpStrengthDouble : MonoBehaviour {
    public float jumpFactor = 1.3f;
    private void OnTriggerEnter2D(Collider2D other)
    {
        Player JSDP = other.GetComponentInParent<Player>();
        if (JSDP != null)
        {
            JSDP.jumpStrength *= jumpFactor;
            Destroy(gameObject);
        }
    }
}
