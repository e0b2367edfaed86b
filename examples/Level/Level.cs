/*
 * Builds a test level of game scripts on the stub engine and drives it from Main, printing what
 * changes after each step. Build creates every object and wires the references the scripts need.
 * Load registers Build as the "Level" scene, loads it and runs one zero-length frame so each
 * script gets Start. Each later input (Axes, Press) or message (Step) runs a half-second
 * PlayerLoop frame, then Show prints the parts of a snapshot that differ from the last one, which
 * is kept in the static shown array.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Level
{
    /// <summary>
    /// Runs inside SceneManager.LoadScene, before Load's Frame(0) calls Start, so every field set
    /// here is in place when the scripts start.
    /// </summary>
    public static void Build()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        Player player = Place<Player>("Player");
        player.gameObject.AddComponent<Rigidbody2D>();
        player.loseText = new GameObject("LoseText").AddComponent<Text>();
        player.LifeTimesText = new GameObject("LifeTimesText").AddComponent<Text>();
        player.winText = new GameObject("WinText").AddComponent<Text>();
        player.coinText = new GameObject("CoinText").AddComponent<Text>();
        PlayerFeet feet = Place<PlayerFeet>("PlayerFeet");
        feet.transform.parent = player.transform;
        feet.player = player;

        // Coin, CoinFly, Cat and Pika get bodies with gravity 0; the stub never changes
        // gravityScale, so a 1 seen later was set by their scripts.
        Place<Coin>("Coin", true).coinflag = 1;
        Place<CoinFly>("CoinFly", true);
        Place<BoxCoin>("BoxCoin");
        Place<AddLifeTimes>("AddLifeTimes");
        Place<DeathTrap>("DeathTrap");
        Place<Win>("Win");
        Place<JumpStrengthDouble>("JumpStrengthDouble");
        Place<NoJumpTrap>("NoJumpTrap");
        Place<SlowDown>("SlowDown");
        Place<SlowTrap>("SlowTrap");
        GameObject notice = new GameObject("ConfirmNotice");
        notice.SetActive(false);
        Place<SpeedPickUp>("SpeedPickUp").confirmNotice = notice;
        Place<CameraMover>("CameraMover").xDirection = 1;
        Place<UpCameraMover>("UpCameraMover").yDirection = 1;

        Place<Cat>("Cat", true);
        Place<Pika>("Pika", true);
        Rock rock = Place<Rock>("Rock");
        // Rock launches this separate CatBody, not the Cat object, which is why Main shows CatBody
        // after the Rock clicks; Wood does the same with PikaBody.
        rock.cat = new GameObject("CatBody").AddComponent<Rigidbody2D>().gameObject;
        rock.catSpeed = 10;
        rock.catGravity = 1;
        Wood wood = Place<Wood>("Wood");
        wood.pika = new GameObject("PikaBody").AddComponent<Rigidbody2D>().gameObject;
        wood.pikaSpeed = 10;
        wood.pikaGravity = 1;
        new GameObject("Test").AddComponent<Test>();
    }

    /// <summary>
    /// Every placed object gets a Collider2D, which Send needs on PlayerFeet; only body true adds a
    /// Rigidbody2D, which Body() needs on the object it reports.
    /// </summary>
    static T Place<T>(string name, bool body = false) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<Collider2D>();
        if (body)
        {
            gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        }
        return gameObject.AddComponent<T>();
    }

    public static void Load()
    {
        // Clearing input keeps keys and axes from an earlier run out of the new scene; the
        // zero-length frame calls Start without advancing Time.time.
        Input.ResetInputAxes();
        SceneManager.AddScene("Level", Build);
        SceneManager.LoadScene("Level");
        PlayerLoop.Frame(0);
    }

    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static void Send(string name, string message)
    {
        // Collision messages get a Collision2D and all others get the PlayerFeet collider; the
        // stub passes it only to methods that take a parameter.
        object other = message.Contains("Collision") ? new Collision2D() : Find<Collider2D>("PlayerFeet");
        GameObject.Find(name).SendMessage(message, other);
    }

    /// <summary>
    /// The key is held through one half-second frame, so GetKeyDown and GetKey are true in it; the
    /// release is recorded after that frame, so GetKeyUp appears in the next one.
    /// </summary>
    public static void Press(KeyCode key, string body = "Player")
    {
        Input.SetKey(key, true);
        PlayerLoop.Frame(0.5f);
        Input.SetKey(key, false);
        Show(key.ToString(), body);
    }

    static string Body(string name)
    {
        Rigidbody2D body = Find<Rigidbody2D>(name);
        return $"{name} velocity {body.velocity}, gravityScale {body.gravityScale}";
    }

    static string[] shown = { };

    static void Show(string step, string body = "Player")
    {
        Player player = Find<Player>("Player");
        Vector3 camera = Camera.main.transform.position;
        string[] now =
        {
            Body(body), $"facing {player.transform.localScale.x}", $"speed {player.speed}", $"jumpStrength {player.jumpStrength}",
            $"camera ({camera.x}, {camera.y})", $"notice shown {GameObject.Find("ConfirmNotice").activeSelf}",
            player.LifeTimesText.text, player.coinText.text, $"lose \"{player.loseText.text}\"", $"win \"{player.winText.text}\""
        };
        // Parts equal to the same position in the last snapshot are left out, so the first call
        // prints all ten; e.g. if speed stays 3, "speed 3" is not printed again.
        Console.WriteLine($"{step}: {string.Join(", ", now.Where((part, i) => i >= shown.Length || part != shown[i]))}");
        shown = now;
    }

    public static void Step(string name, string message, string body = "Player")
    {
        Send(name, message);
        PlayerLoop.Frame(0.5f);
        // Destroy takes effect at the end of the frame just run, so a removed object is no longer
        // found and ", gone" is added.
        Show($"{name} {message}{(GameObject.Find(name) == null ? ", gone" : "")}", body);
    }

    static void Axes(float horizontal, float vertical, string body = "Player")
    {
        Input.SetAxis("Horizontal", horizontal);
        Input.SetAxis("Vertical", vertical);
        PlayerLoop.Frame(0.5f);
        Show($"Horizontal {horizontal}, Vertical {vertical}", body);
    }

    public static void Main()
    {
        Load();
        Show("start");
        Axes(1, 0);
        Axes(-1, 0);
        Axes(0, 0);
        Step("PlayerFeet", "OnCollisionEnter2D");
        Press(KeyCode.Space);
        Step("PlayerFeet", "OnCollisionExit2D");
        // The stub has no physics, so the jump's velocity would remain; zeroing it makes any jump
        // from the next Space visible.
        Find<Rigidbody2D>("Player").velocity = Vector2.zero;
        Show("at the top of the jump");
        Press(KeyCode.Space);

        Step("Coin", "OnTriggerEnter2D", "Coin");
        Step("Coin", "OnTriggerExit2D", "Coin");
        Step("Coin", "OnTriggerEnter2D");
        Step("CoinFly", "OnTriggerEnter2D", "CoinFly");
        Step("BoxCoin", "OnTriggerEnter2D");
        for (int i = 0; i < 6; i++)
        {
            Step("DeathTrap", "OnTriggerEnter2D");
        }
        for (int i = 0; i < 3; i++)
        {
            PlayerLoop.Frame(1);
            Show("a second later");
        }
        PlayerLoop.Frame(1);
        PlayerLoop.Frame(0.5f);
        Show("a second later, new game");

        foreach (string name in new[] { "AddLifeTimes", "Win", "JumpStrengthDouble", "NoJumpTrap", "SlowDown", "SlowTrap", "SpeedPickUp" })
        {
            Step(name, name == "NoJumpTrap" ? "OnTriggerStay2D" : "OnTriggerEnter2D");
        }
        Step("NoJumpTrap", "OnTriggerExit2D");
        Step("SlowTrap", "OnTriggerExit2D");
        Step("SpeedPickUp", "OnTriggerExit2D");
        Step("SpeedPickUp", "OnTriggerEnter2D");
        Press(KeyCode.E);
        Show($"SpeedPickUp there: {GameObject.Find("SpeedPickUp") != null}");
        foreach (string name in new[] { "CameraMover", "UpCameraMover" })
        {
            Step(name, "OnTriggerEnter2D");
            Step(name, "OnTriggerExit2D");
        }

        Axes(1, -1, "Cat");
        Press(KeyCode.Space, "Cat");
        Press(KeyCode.LeftArrow, "Pika");
        Press(KeyCode.RightArrow, "Pika");
        Axes(0, 0, "Pika");
        Step("Pika", "OnMouseDown", "Pika");
        foreach (string name in new[] { "Rock", "Rock", "Wood", "Wood" })
        {
            // Each object is clicked twice so the faster second launch shows, reported on its
            // launched body rather than on the clicked object.
            Step(name, "OnMouseDown", name == "Rock" ? "CatBody" : "PikaBody");
        }
        Show($"Test secondSinceStart {Find<Test>("Test").secondSinceStart}");
    }
}
