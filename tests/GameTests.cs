/*
 * Plays scenes through Program's Start and Frame and matches the printed frame lines: walking,
 * jumping and reset with the camera; coins and round colors; menu, sign, text scenes and winning.
 */
using UnityEngine;
using Xunit;
using static Program;
using static Xunit.Assert;

public class GameTests
{
    /// <summary>
    /// Start only builds the scene, so the player is placed before its scripts' first frame.
    /// </summary>
    static GameObject Load(float x, float y)
    {
        Start("GameLocation");
        GameObject.Find("ThePlayer").transform.position = new Vector2(x, y);
        return GameObject.Find("ThePlayer");
    }

    [Fact]
    public void WalksJumpsFromTheGroundOnlyResetsOutOfBoundsAndTheCameraFollows()
    {
        Rigidbody2D rb = Load(0, 0.5f).GetComponent<Rigidbody2D>();
        Frame("LeftArrow UpArrow");
        Matches("ThePlayer \\(-0.2, 0.6\\) .* Camera \\(-0.2, 0.6\\) size 3$", Frame("RightArrow UpArrow"));
        Equal(-10, GameObject.Find("Camera").transform.position.z);
        Equal(new Vector2(10, 1.23f * 5), rb.velocity);
        Frame("UpArrow");
        True(rb.velocity.y < 1.23f * 5);
        // x 60 is past the ground's right end at 55, and the next frame should return the player
        // to (0, 10) at rest.
        rb.position = new Vector2(60, 0);
        Contains("ThePlayer (0.0, 10.0)", Frame(""));
        Equal(default, rb.velocity);
    }

    [Fact]
    public void CollectsOnceAndTheRoundTurnsGreenYellowRedThenStartsAgain()
    {
        MoveThePlayer move = Load(5, 0.5f).GetComponent<MoveThePlayer>();
        Matches("objects 1 .* 0,255,0 .* Coin1 \\S+ \\S+ hidden", Frame(""));
        // Setting the timer to 40, 20, then 0 steps the color to yellow, red, then a restart that
        // resets the count and coin.
        move.time = 40;
        Contains("255,255,0", Frame(""));
        move.time = 20;
        Matches("objects 1 .* 255,0,0", Frame(""));
        move.time = 0;
        Matches("objects 0 \\| ThePlayer \\(0.0, 10.0\\) 0,255,0 .* Coin1 \\S+ \\S+ 1,1,1", Frame(""));
    }

    [Fact]
    public void StartsReadsTheSignLeavesTextScenesAndWinsWithEverythingCollected()
    {
        Start("Menu");
        StartsWith("SignText1", Frame("click"));
        StartsWith("GameLocation", Frame("Escape"));
        Load(-5, 0.5f);
        Contains("Picture (-5.0, 2.0) 1,1,1", Frame(""));
        GameObject.Find("ThePlayer").transform.position = new Vector2(25, 0.5f);
        Matches("^GameLocation .* Picture \\S+ \\S+ hidden", Frame("S"));
        // objectCount is static, so setting it to the goal's numCollectibles of 2 wins next frame.
        MoveThePlayer.objectCount = 2;
        StartsWith("GameWon", Frame(""));
        Load(-5, 0.5f);
        StartsWith("SignText1 objects 0", Frame("S"));
    }
}
