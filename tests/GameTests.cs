/*
 * Each test feeds frame lines to Host.Run and compares what it prints. Touch coordinates are
 * screen pixels with y up on a 600 by 1000 screen, so the camera makes 100 pixels one world unit
 * and puts the origin at (300, 500). The first screen is always Title, and a tap that ends at
 * (300, 560) loads Main. The tests run one after another, each starting from the state Run resets.
 */
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's state is static.
public class GameTests
{
    static string Play(string lines, RuntimePlatform platform = RuntimePlatform.Android)
    {
        var output = new StringWriter();
        Host.Run(new StringReader(lines), output, platform);
        return output.ToString();
    }

    [Fact]
    public void FirstButtonLoadsMain()
    {
        // GUI.Button flips y, so this touch sits at GUI y 440.
        Assert.Equal("load Main\n", Play("ended 300 560"));
    }

    [Fact]
    public void SecondButtonOpensStorePage()
    {
        Assert.StartsWith("open https://play.google.com/store/apps/developer?id=", Play("ended 300 400"));
    }

    [Fact]
    public void BackKeyQuitsAfterATenthOfSecond()
    {
        Assert.Equal("", Play("back"));
        Assert.Equal("quit\n", Play("back\n\n\n\nback"));
    }

    [Fact]
    public void BackKeyInMainReturnsToTitle()
    {
        Assert.Equal("load Main\nload Title\n", Play("ended 300 560\nback"));
    }

    [Fact]
    public void OneFingerDragsPlayer()
    {
        // The touch that begins at (400, 500) maps to world (1, 0), where the Player stands, so
        // the ray hits it. The move after the finger has lifted prints nothing.
        Assert.Equal("load Main\nPlayer to 1.2 0.2 0\n",
            Play("ended 300 560\nput Player 1 0\nbegan 400 500\nstationary 0 0\nmoved 0 0 10 10\nended 0 0\nmoved 0 0 10 10"));
    }

    [Fact]
    public void TwoFingersDragTwoPlayers()
    {
        // The two touches begin over the two Players at world (-1, 0) and (1, 0), and each finger
        // moves only its own Player.
        Assert.Equal("load Main\nPlayer to -0.8 0 0\nPlayer to 1 0.2 0\nPlayer to 1 0.4 0\n",
            Play("ended 300 560\nput Player -1 0\nput Player 1 0\nbegan 200 500; began 400 500\n"
                + "moved 0 0 10 0; stationary 0 0\nended 0 0; moved 0 0 0 10\nmoved 0 0 0 10"));
    }

    [Fact]
    public void OtherTapsPlatformsAndTagsDoNothing()
    {
        Assert.Equal("", Play("ended 10 10"));
        Assert.Equal("load Main\n", Play("\n\n\n\nback\nended 300 560\nback", RuntimePlatform.LinuxPlayer));
        // The ray reaches the Enemy at the origin, but nothing is printed for it.
        Assert.Equal("load Main\n", Play("ended 300 560\nput Enemy 0 0\nbegan 300 500\nmoved 0 0 10 10"));
    }
}
