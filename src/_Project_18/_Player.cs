/*
 * Reads horizontal input into the Rigidbody2D velocity each frame, allows a jump while
 * groundCollisions is positive, and flips the sprite to face the direction of movement. Other
 * scripts change speed, jumpStrength, lifeTimes and coins directly, then call LifeTimesCount or
 * CoinsCount to refresh the labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public float speed = 3;
    public float jumpStrength = 5;
    /// <summary>
    /// PlayerFeet keeps this as the number of current contacts; a jump needs it above zero.
    /// </summary>
    public int groundCollisions;
    public double lifeTimes = 3;
    public int coins;
    public Text loseText;
    public Text LifeTimesText;
    public Text winText;
    public Text coinText;

    // Use this for initialization
    private void Start()
    {
        LifeTimesCount();
        CoinsCount();
        loseText.text = string.Empty;
        winText.text = string.Empty;

    }

    // Update is called once per frame
    private void Update()
    {
        Rigidbody2D body = GetComponent<Rigidbody2D>();

        Vector2 velocity = body.velocity;
        velocity.x = Input.GetAxis("Horizontal") * speed;

        if (Input.GetKeyDown(KeyCode.Space) && groundCollisions > 0)
        {
            velocity.y = jumpStrength;
        }

        body.velocity = velocity;
        if (velocity.x != 0)
        {
            Vector3 scale = transform.localScale;
            // Takes the sign from velocity.x and the size from the current scale, so the sprite
            // flips without resizing.
            scale.x = Mathf.Sign(velocity.x) * Mathf.Abs(transform.localScale.x);
            transform.localScale = scale;
        }
    }

    public void LifeTimesCount()
    {
        LifeTimesText.text = "Life value: " + lifeTimes.ToString();
    }
    public void CoinsCount()
    {
        coinText.text = "Coins: " + coins.ToString();
    }
}
