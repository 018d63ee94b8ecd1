/*
 * xUnit tests that feed a fresh Scene message lines and check substrings of its ToString state.
 */
using System;
using System.Threading;
using Xunit;

public class GameTests
{
    private static string Play(Scene scene, params string[] lines)
    {
        Array.ForEach(lines, scene.Play);
        return scene.ToString();
    }

    /// <summary>
    /// Each case splits on ';' and plays the lines in order, so "Update 31" alone must stop the
    /// game.
    /// </summary>
    [Theory]
    [InlineData("Update 31", "running False")]
    [InlineData("OnTriggerEnter Orb;OnTriggerEnter Finish;OnTriggerEnter Orb", "orbs 2")]
    [InlineData("OnCollisionEnter ColliderRight", "sparks False/True")]
    [InlineData("OnCollisionEnter ColliderLeft;OnCollisionEnter SpaceShip U1", "sparks False/False, running False")]
    public void LinesShowInState(string lines, string expected)
    {
        Assert.Contains(expected, Play(new Scene(), lines.Split(';')));
    }

    [Fact]
    public void TimerBarSlidesAndCheckpointRefillsIt()
    {
        var scene = new Scene();
        // The slice [6..9] takes three characters after "timer ", so the position must print as a
        // three-digit number.
        Assert.InRange(int.Parse(Play(scene, "Update 10")[6..9]), 493, 740);
        Assert.DoesNotContain("timer 0,", Play(scene, "OnTriggerEnter Orb", "Update 0"));
        Assert.StartsWith("timer 0,", Play(scene, "OnTriggerEnter Finish", "Update 0"));
    }

    [Fact]
    public void GunFiresOnSpaceOnly()
    {
        var scene = new Scene();
        // An empty value after "shot " means no active "Shot(Clone)" exists before Space.
        Assert.EndsWith("shot ", Play(scene, "Update 1"));
        Assert.EndsWith("shot -10000", Play(scene, "Update Space"));
    }

    [Fact]
    public void SparksGoOffASecondAfterContactEnds()
    {
        var scene = new Scene();
        Assert.Contains("True/False", Play(scene, "OnCollisionEnter ColliderLeft", "OnCollisionExit"));
        // The sparks turn off from a delayed background task, so the test waits in real time.
        Thread.Sleep(1500);
        Assert.Contains("False/False", scene.ToString());
    }
}
