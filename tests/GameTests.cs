/*
 * Drives a fresh player through Frame, one input line per frame, and checks the clip name, facing
 * scale and printed messages that result. xUnit builds a new instance for each test, so every test
 * gets its own player, and the constructor sends Console output into a StringWriter that the tests
 * search. ClipAfterLand imitates a finished clip by calling the sprite's completion delegate
 * directly.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Program;

// One class, since the keys of a frame are static.
public class GameTests
{
    private StringWriter output = new();
    private GameObject player = Player();

    public GameTests() { Console.SetOut(output); }

    private string ClipAfterLand()
    {
        tk2dAnimatedSprite sprite = player.GetComponent<tk2dAnimatedSprite>();
        // Invokes whatever delegate was registered on the sprite, and throws if none was.
        sprite.animationCompleteDelegate(sprite, 0);
        return sprite.clipName;
    }

    [Fact]
    public void DRunsFacingRightAndALeft()
    {
        Assert.Equal("run", Frame(player, "D"));
        Assert.Equal(new Vector3(1F, 1F, 1F), player.transform.localScale);
        Assert.Equal("run", Frame(player, "A"));
        Assert.Equal(new Vector3(-1F, 1F, 1F), player.transform.localScale);
    }

    [Fact]
    public void ReleaseIdlesOnGroundAndClearsWalkingInAir()
    {
        Frame(player, "D");
        Assert.Equal("idle", Frame(player, "-A"));
        Frame(player, "D");
        Frame(player, "air");
        Assert.Equal("run", Frame(player, "-D"));
        Frame(player, "ground");
        Assert.Equal("idle", ClipAfterLand());
    }

    [Fact]
    public void SpaceJumpsOnGroundWhenNotJumping()
    {
        Frame(player, "air");
        // Space while airborne plays nothing, so clipName stays null on this fresh player.
        Assert.Null(Frame(player, "Space"));
        Frame(player, "ground");
        Assert.Equal("jump", Frame(player, "D Space"));
        // A second Space right after the jump gives run, not another jump.
        Assert.Equal("run", Frame(player, "D Space"));
    }

    [Fact]
    public void AirIsFalling()
    {
        Frame(player, "air");
        Assert.Contains("faller", output.ToString());
    }

    [Fact]
    public void LandingWhileWalkingRunsOnce()
    {
        Frame(player, "D");
        Frame(player, "air");
        Assert.Equal("land", Frame(player, "ground"));
        Assert.Equal("run", ClipAfterLand());
        Frame(player, "ground");
        // The second ground frame must not print the landing message again.
        Assert.Single(Regex.Matches(output.ToString(), "lande"));
    }

    [Fact]
    public void BackgroundsPlayLoopingOrOnce()
    {
        MovieTexture looping = Background<background2>();
        MovieTexture once = Background<background3>();
        Assert.True(looping.isPlaying && looping.loop);
        Assert.True(once.isPlaying && !once.loop);
    }
}
