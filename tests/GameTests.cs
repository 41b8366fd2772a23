/*
 * Drives the level through Program.Frame with chosen held keys and checks movement, jumping,
 * pickups, doors, damage and the end screens against what Object.scene holds afterwards. The
 * constructor lays SampleScene out afresh before each test, because all scene state lives in
 * static fields. Stand moves the player onto an object and runs one frame so the physics step
 * raises its trigger.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests() => Program.Load("SampleScene");

    static GameObject Get(string name) => Object.scene.FirstOrDefault(g => g.name == name);
    static Transform Player => Get("Player").transform;
    static string Text(string name) => Get(name).GetComponent<UnityEngine.UI.Text>().text;
    static Vector2 Velocity => Get("Player").GetComponent<Rigidbody2D>().velocity;

    static void Stand(string name) { Player.position = Get(name).transform.position; Program.Frame(); }
    /// <summary>
    /// Capped at 300 frames, so a blocked walk stops instead of looping forever.
    /// </summary>
    static void Walk(float x) { for (int i = 0; i < 300 && Player.position.x < x; i++) Program.Frame("D"); }

    [Fact]
    public void DPushesRightFacingRightAndAPushesLeftWithTheCameraFollowing()
    {
        Program.Frame("D");
        Assert.True(Velocity.x > 0 && Get("Player").GetComponent<SpriteRenderer>().flipX);
        Assert.Equal(Player.position + new Vector3(0, 1, -10), Get("Camera").transform.position);
        Program.Frame("A");
        Program.Frame("A");
        Assert.True(Velocity.x < 0);
    }

    [Fact]
    public void WJumpsOnceFromTheGroundWithASound()
    {
        var output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        for (int i = 0; i < 30; i++) Program.Frame("W");
        Assert.Equal(3.5, Velocity.y, 3);
        // Exactly one output line may be the jump sound, so holding W must not jump again.
        Assert.Single(output.ToString().Split('\n'), "sound: jump");
    }

    [Fact]
    public void WalkRightPicksUpGemAndKeyAndOpensDoorsKeySlotNeedsTheKey()
    {
        Stand("KeySlot");
        Assert.NotNull(Get("Door"));
        Player.position = new Vector3(0, 1, 0);
        Walk(7);
        Assert.Equal(("1", "1"), (Text("Gems"), Text("Keys")));
        Assert.Null(Get("Gem") ?? Get("Key"));
        // Walking to 14 passes the key slot at 9 and the lever at 12, so the key is spent and both
        // doors are gone.
        Walk(14);
        Assert.Equal("0", Text("Keys"));
        Assert.Null(Get("Door") ?? Get("Door1"));
        Assert.Equal("pulled", Get("Lever").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void EachSpikesTouchEmptiesAHeartAndTheThirdEndsTheGame()
    {
        for (int touch = 1; touch <= 3; touch++)
        {
            // Stepping onto the ground first ends the spikes overlap, so the next Stand counts as
            // a new trigger entry.
            Stand("Ground");
            Stand("Spikes");
            Assert.Equal(touch, Object.scene.Count(g => g.GetComponent<SpriteRenderer>()?.sprite?.name == "empty"));
        }
        Assert.Equal("GameOver", SceneManager.scene);
    }

    [Theory]
    [InlineData("Pit", "GameOver")]
    [InlineData("Flag", "LevelCompleet")]
    public void EndScreenOnReturnLaysTheLevelOutAfresh(string zone, string screen)
    {
        Stand("Gem");
        Stand(zone);
        Assert.Equal(screen, SceneManager.scene);
        // The Return frame leaves the end screen, and the empty frame after it lays the level out,
        // so the gem returns and the count resets.
        Program.Frame("Return");
        Program.Frame();
        Assert.Equal("0", Text("Gems"));
        Assert.NotNull(Get("Gem"));
    }
}
