/*
 * Checks each script's reaction to inputs and messages, one behaviour per test. xUnit makes a new
 * instance for each test, so the constructor's Level.Load rebuilds the scene and clears input
 * before every test, while Time.time is not reset. Send only delivers a message, whereas Step and
 * Press also run a half-second frame, which is needed wherever a Destroy must take effect or
 * Update must read a key.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    public LevelTests()
    {
        Level.Load();
    }

    /// <summary>
    /// Looked up on each use, because every Load builds a new Player.
    /// </summary>
    static Player Player => Level.Find<Player>("Player");

    [Fact]
    public void HudAtStart()
    {
        Assert.Equal(("Life value: 3", "Coins: 0", "", ""), (Player.LifeTimesText.text, Player.coinText.text, Player.loseText.text, Player.winText.text));
    }

    [Fact]
    public void PlayerRunsAtItsSpeedAndFacesThatWay()
    {
        Input.SetAxis("Horizontal", -1);
        PlayerLoop.Frame(0.5f);
        // The expected -3 is the axis -1 times the starting speed 3; a scale x of -1 is the
        // facing.
        Assert.Equal((-3f, -1f), (Level.Find<Rigidbody2D>("Player").velocity.x, Player.transform.localScale.x));
    }

    [Fact]
    public void SpaceJumpsOnlyWhileFeetTouchGround()
    {
        Rigidbody2D body = Level.Find<Rigidbody2D>("Player");
        Level.Send("PlayerFeet", "OnCollisionEnter2D");
        Level.Press(KeyCode.Space);
        Assert.Equal(5, body.velocity.y);
        Level.Send("PlayerFeet", "OnCollisionExit2D");
        // Without physics the first jump's 5 would remain, so velocity is zeroed to make an
        // ignored Space read 0.
        body.velocity = Vector2.zero;
        Level.Press(KeyCode.Space);
        Assert.Equal(0, body.velocity.y);
    }

    [Fact]
    public void CoinBouncesUntilItsFlagIsDownThenIsTaken()
    {
        Rigidbody2D body = Level.Find<Rigidbody2D>("Coin");
        Level.Send("Coin", "OnTriggerEnter2D");
        // Only the message ran, with no frame: the coin bounces and turns on gravity but is not
        // yet counted.
        Assert.Equal((5f, 1f, "Coins: 0"), (body.velocity.y, body.gravityScale, Player.coinText.text));
        Level.Send("Coin", "OnTriggerExit2D");
        // Step runs a frame, so the Destroy takes effect and Find returns null.
        Level.Step("Coin", "OnTriggerEnter2D");
        Assert.Equal("Coins: 1", Player.coinText.text);
        Assert.Null(GameObject.Find("Coin"));
    }

    [Fact]
    public void CoinFlyBouncesUp()
    {
        Level.Send("CoinFly", "OnTriggerEnter2D");
        Rigidbody2D body = Level.Find<Rigidbody2D>("CoinFly");
        Assert.Equal((4f, 1f), (body.velocity.y, body.gravityScale));
    }

    [Theory]
    [InlineData("BoxCoin", "Life value: 3, jump 5, speed 3")]
    [InlineData("AddLifeTimes", "Life value: 5, jump 5, speed 3")]
    [InlineData("JumpStrengthDouble", "Life value: 3, jump 6.5, speed 3")]
    [InlineData("SlowDown", "Life value: 3, jump 5, speed 1.5")]
    public void PickUpIsTakenAndGone(string name, string player)
    {
        // Each row changes one of the starting values: life 3, jump 5, speed 3.
        Level.Step(name, "OnTriggerEnter2D");
        Assert.Equal(player, $"{Player.LifeTimesText.text}, jump {Player.jumpStrength}, speed {Player.speed}");
        Assert.Null(GameObject.Find(name));
    }

    [Theory]
    [InlineData("NoJumpTrap", "OnTriggerStay2D", "jump 6, speed 3", "jump 8, speed 3")]
    [InlineData("SlowTrap", "OnTriggerEnter2D", "jump 5, speed 1.5", "jump 5, speed 3")]
    public void TrapHoldsThePlayerWhileInside(string name, string message, string inside, string after)
    {
        // Send runs no frame, so only the trap's message handlers change these values.
        Level.Send(name, message);
        Assert.Equal(inside, $"jump {Player.jumpStrength}, speed {Player.speed}");
        Level.Send(name, "OnTriggerExit2D");
        Assert.Equal(after, $"jump {Player.jumpStrength}, speed {Player.speed}");
    }

    [Fact]
    public void DeathTrapAtNoLifeCountsDownAndStartsANewGame()
    {
        for (int i = 0; i < 6; i++)
        {
            Level.Send("DeathTrap", "OnTriggerEnter2D");
        }
        Assert.Equal(("Life value: 0", "You Lose!"), (Player.LifeTimesText.text, Player.loseText.text));
        // Two half-second frames add one second to Time.time, and the shown count falls 3, 2, 1.
        for (int i = 3; i > 0; i--)
        {
            PlayerLoop.Frame(0.5f);
            PlayerLoop.Frame(0.5f);
            Assert.Equal("New game starts in: " + i, Player.loseText.text);
        }
        PlayerLoop.Frame(1);
        // The zero-length frame adds no time but runs one more pass before the reset is checked.
        PlayerLoop.Frame(0);
        Assert.Equal(("Life value: 3", ""), (Player.LifeTimesText.text, Player.loseText.text));
    }

    [Fact]
    public void GoalSaysYouWin()
    {
        Level.Send("Win", "OnTriggerEnter2D");
        Assert.Equal("You Win!", Player.winText.text);
    }

    [Fact]
    public void SpeedPickUpShowsItsNoticeNearAndGivesSpeedOnE()
    {
        GameObject notice = GameObject.Find("ConfirmNotice");
        Level.Send("SpeedPickUp", "OnTriggerEnter2D");
        Assert.True(notice.activeSelf);
        // Leaving first makes the E press below do nothing: the notice is hidden and speed stays
        // 3.
        Level.Send("SpeedPickUp", "OnTriggerExit2D");
        Level.Press(KeyCode.E);
        Assert.Equal((false, 3f), (notice.activeSelf, Player.speed));
        Level.Send("SpeedPickUp", "OnTriggerEnter2D");
        Level.Press(KeyCode.E);
        Assert.Equal(4.5f, Player.speed);
        Assert.Null(GameObject.Find("SpeedPickUp"));
    }

    [Theory]
    [InlineData("CameraMover", 1.5f, 0f)]
    [InlineData("UpCameraMover", 0f, 1.5f)]
    public void CameraZoneMovesTheCameraWhileThePlayerIsInside(string name, float x, float y)
    {
        Level.Step(name, "OnTriggerEnter2D");
        Level.Step(name, "OnTriggerExit2D");
        Assert.Equal((x, y), (Camera.main.transform.position.x, Camera.main.transform.position.y));
    }

    [Fact]
    public void CatMovesWithTheAxesAndSpaceLiftsIt()
    {
        Rigidbody2D body = Level.Find<Rigidbody2D>("Cat");
        Input.SetAxis("Horizontal", 1);
        Input.SetAxis("Vertical", -1);
        PlayerLoop.Frame(0.5f);
        Assert.Equal((8f, -8f), (body.velocity.x, body.velocity.y));
        // Axes persist across frames, so the Space frame keeps x at 8 while lifting y to 5.
        Level.Press(KeyCode.Space);
        Assert.Equal((8f, 5f), (body.velocity.x, body.velocity.y));
    }

    [Fact]
    public void PikaMovesWithTheArrowsStopsWithoutAndIsThrownWhenClicked()
    {
        Rigidbody2D body = Level.Find<Rigidbody2D>("Pika");
        Level.Press(KeyCode.LeftArrow);
        Assert.Equal(-20, body.velocity.x);
        Level.Press(KeyCode.RightArrow);
        Assert.Equal(20, body.velocity.x);
        // A frame with no arrow held stops Pika.
        PlayerLoop.Frame(0.5f);
        Assert.Equal(0, body.velocity.x);
        Level.Step("Pika", "OnMouseDown");
        Assert.Equal((-20f, 1f), (body.velocity.x, body.gravityScale));
    }

    [Theory]
    [InlineData("Rock", "CatBody", 10f, 13f)]
    [InlineData("Wood", "PikaBody", -10f, -12f)]
    public void ClickLaunchesItsBodyFasterEachTime(string name, string launched, float first, float second)
    {
        Rigidbody2D body = Level.Find<Rigidbody2D>(launched);
        Level.Send(name, "OnMouseDown");
        Assert.Equal((first, 1f), (body.velocity.x, body.gravityScale));
        Level.Send(name, "OnMouseDown");
        // The second click launches faster: 10 to 13 for CatBody, -10 to -12 for PikaBody.
        Assert.Equal(second, body.velocity.x);
    }

    [Fact]
    public void TestAddsUpSecondsSinceStart()
    {
        PlayerLoop.Frame(0.5f);
        PlayerLoop.Frame(0.25f);
        // Load's Frame(0) adds nothing, so 0.5 + 0.25 = 0.75.
        Assert.Equal(0.75f, Level.Find<Test>("Test").secondSinceStart);
    }
}
