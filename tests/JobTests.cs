// One test a job, then the rules they rest on: each runs the built example on a scene with input lines.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class JobTests
{
    // What each input printed, its status line last; step 0 is the scene's load.
    static string[] Run (string scene, params string[] lines)
    {
        using Process example = Process.Start (new ProcessStartInfo ("dotnet", [Path.Combine (AppContext.BaseDirectory, "Example.dll"), scene])
            { RedirectStandardInput = true, RedirectStandardOutput = true });
        example.StandardInput.Write (string.Join ("\n", lines) + "\n");
        // Closing stdin after all lines are written makes ReadLine return null after the last one,
        // which ends the example's loop.
        example.StandardInput.Close ();
        // The zero-width split falls after each line that starts with "[", the status line, so
        // piece i ends with input i's status and the last piece is what follows the final status,
        // usually empty.
        return Regex.Split (example.StandardOutput.ReadToEnd (), @"(?m)(?<=^\[.*\n)");
    }

    /// <summary>
    /// The status of a freshly loaded main scene.
    /// </summary>
    const string fresh = "[main] Score 0 | HP 100 | Silver 0 | Gold 0\n";

    /// <summary>
    /// Splitting on the part gives one piece more than it occurs: "a b a" split on "a" gives three
    /// pieces, so a count of 2.
    /// </summary>
    static int Count (string text, string part) => text.Split (part).Length - 1;

    [Fact]
    public void TapFlapsTheBirdWithASoundUnlessPaused ()
    {
        // s[3] is the list after two taps; the tap after "hit ground" makes no third fly sound.
        string[] s = Run ("main", "tap", "tap", "list", "hit ground", "tap");
        Assert.Contains ("Bird at (0.0, 0.0, 0.0) turned 0.0 moving (0.0, 4.0)\n", s[3]);
        Assert.Equal (2, Count (string.Concat (s), "Bird plays fly once"));
    }

    [Fact]
    public void PipesAndCoinsSpawnScrollStopWhilePausedAndGo ()
    {
        string[] s = Run ("main", "wait 2.5", "list", "wait 2", "list", "wait 9", "list", "hit ground", "list", "wait 1", "list");
        int[] Clones (string step) => [Count (step, "Silver(Clone)"), Count (step, "Gold(Clone)"), Count (step, "Pipe(Clone)")];
        Assert.Equal ([2, 1, 0], Clones (s[2]));
        Assert.Contains ("Silver(Clone) at (2.0, ", s[2]);
        Assert.Equal ([3, 2, 1], Clones (s[4]));
        Assert.Equal ([5, 3, 3], Clones (s[6]));
        // The group captures each clone's second coordinate, its height.
        Assert.All (Regex.Matches (s[6], @"\(Clone\) at \(\S+ (\S+),"), m => Assert.InRange (float.Parse (m.Groups[1].Value), -0.8f, 0.8f));
        // Equal listings before and after a second of waiting show that nothing moved or spawned
        // once the ground ended the game.
        Assert.Equal (s[8], s[10]);
    }

    [Fact]
    public void GapsAndCoinsScoreWithATip ()
    {
        // s[2] to s[4] are the statuses after each trigger and s[5] the list after them.
        string[] s = Run ("main", "wait 3.3", "enter score", "enter silver", "enter gold", "list");
        Assert.EndsWith ("[main] Score 10 | HP 101 | Silver 0 | Gold 0\n", s[2]);
        Assert.EndsWith ("[main] Score 10 | HP 111 | Silver 1 | Gold 0\n", s[3]);
        Assert.EndsWith ("[main] Score 10 | HP 131 | Silver 1 | Gold 1\n", s[4]);
        Assert.Equal (3, Count (string.Concat (s), "Bird plays tip once"));
        Assert.Equal (1, Count (s[5], "Silver(Clone)"));
        Assert.DoesNotContain ("Gold(Clone)", s[5]);
    }

    [Fact]
    public void TriggerOfAnotherTagOnlyPlaysTip ()
    {
        Assert.Equal ("score\nBird plays tip once\n" + fresh, Run ("main", "enter ground")[1]);
    }

    [Fact]
    public void PipesCostHealthUntilTheEndingAndTheGroundEndsAtOnce ()
    {
        // By 3.3 s a pipe clone exists to hit; s[2] and s[3] show each hit, and s[4] shows that a
        // trigger after the ending plays nothing.
        string[] s = Run ("main", "wait 3.3", "hit pipe", "hit pipe", "enter silver");
        Assert.Contains ("Bird plays hit once\n[main] Score 0 | HP 50 |", s[2]);
        Assert.EndsWith ("HP 0 | Silver 0 | Gold 0 | ending shown | paused\n", s[3]);
        Assert.DoesNotContain ("plays", s[4]);
        Assert.Contains ("Bird plays death once\n[main] Score 0 | HP 0 | Silver 0 | Gold 0 | ending shown | paused", Run ("main", "hit ground")[1]);
    }

    [Fact]
    public void GameManagerEndsReplaysSwitchesAndQuits ()
    {
        string[] s = Run ("main", "enter silver", "call GameManager gameOver", "call GameManager replay", "call GameManager onBackGame",
            "call GameManager onStartGame", "call GameManager onQuitGame");
        Assert.EndsWith ("Silver 1 | Gold 0 | ending shown | paused\n", s[2]);
        Assert.EndsWith (fresh, s[3]);
        Assert.EndsWith ("[menu]\n", s[4]);
        Assert.EndsWith (fresh, s[5]);
        Assert.StartsWith ("quit\n", s[6]);
    }

    [Fact]
    public void NeedlesShootStickAndCollide ()
    {
        // s[2] is the list after the first tap, s[3] the status after the needle enters the
        // target, s[6] a needle hitting a needle and s[9] the reload.
        string[] s = Run ("needle", "tap", "list", "enter target", "list", "tap", "hit needle", "tap", "list", "call Target loadSecen");
        Assert.Contains ("moving (0.0, 10.0)", s[2]);
        Assert.EndsWith ("Needle(Clone) plays stick at volume 1\n[needle] Score 1\n", s[3]);
        // The tap and the enter each ran one 0.1 s frame, so the target's 18.0 turn matches a
        // speed of 90 over 0.2 s; the stuck needle lists as its child.
        Assert.Contains ("turned 18.0 moving (0.0, 0.0)\n  Needle(Clone) at (0.0, -3.0, 0.0) turned 0.0 moving (0.0, 0.0)", s[4]);
        Assert.Equal ("hit\n[needle] Score 1 | ending shown | paused\n", s[6]);
        Assert.Equal (2, Count (s[8], "Needle(Clone)"));
        Assert.Equal ("[needle] Score 0\n", s[9]);
    }

    [Fact]
    public void MenuSetsTheScreenHoversLoadsAndQuits ()
    {
        // onQuitGame stops the loop, so the last hover never runs and s[3] is the empty remainder.
        string[] s = Run ("menu", "hover Menu", "call Menu onQuitGame", "hover Menu");
        Assert.StartsWith ("Screen 360 x 640, full screen True\n", s[0]);
        Assert.Equal ("enter\nMenu plays hover once\n[menu]\n", s[1]);
        Assert.Equal ("quit\n[menu]\n", s[2]);
        Assert.Equal ("", s[3]);
        Assert.EndsWith ("[needle] Score 0\n", Run ("menu", "call Menu onLoadScene needle")[1]);
    }

    [Fact]
    public void OneMusicPlaysAcrossSceneLoads ()
    {
        // One "Music plays" across both loads and one Music in the list show that the music
        // outlives the loads without a second copy.
        string[] s = Run ("menu", "call Menu onLoadScene main", "call GameManager onBackGame", "list");
        Assert.Matches ("Music plays (theme|waltz|march) at volume 0.2\n", s[0]);
        Assert.Equal (1, Count (string.Concat (s), "Music plays"));
        Assert.Equal (1, Count (s[3], "Music at"));
    }

    [Fact]
    public void SliderSetsTheVolume ()
    {
        Assert.Equal ("Master sets myVol to -12.5\n[menu]\n", Run ("menu", "call Slider SetVol -12.5")[1]);
    }

    [Fact]
    public void TapsPlayEachPlayersSound ()
    {
        string[] s = Run ("sounds", "tap");
        Assert.Equal ("Background plays theme at volume 1\n[sounds]\n", s[0]);
        Assert.Matches ("^Player1 plays click at volume 1\nPlayer2 plays pop once\nPlayer3 plays (do|re|mi) once\nPlayer4 plays ding once\n", s[1]);
    }

    [Fact]
    public void PanelsDragByDeltaAndFollowersKeepTheirGrab ()
    {
        // The panel moves by the cursor's delta, (30, -10); the follower, pressed at (100, 100)
        // and moved to (150, 120), ends at (50, 20).
        string[] s = Run ("drag", "press Panel 100 100", "move 130 90", "release", "list", "press Follower 100 100", "move 150 120", "list");
        Assert.Contains ("Follower at (0.0, 0.0, 0.0) turned 0.0\n  Panel at (30.0, -10.0,", s[4]);
        Assert.Contains ("Panel at (30.0, -10.0, 0.0) turned 0.0\n  Follower at (50.0, 20.0,", s[7]);
    }

    [Fact]
    public void BallFollowsTheCursorUntilRelease ()
    {
        // The same position before and after "move 0 0" shows that release stops the ball
        // following.
        string[] s = Run ("drag", "press Ball 732 960", "move 924 1152", "list", "release", "move 0 0", "list");
        Assert.Contains ("Ball at (1.0, 1.0, 0.0)", s[3]);
        Assert.Contains ("Ball at (1.0, 1.0, 0.0)", s[6]);
    }

    [Fact]
    public void ATagNothingHasIsSaid ()
    {
        // At load no pipe clone exists and the prefab is inactive, so the tag finds nothing.
        Assert.Equal ("nothing tagged pipe\n" + fresh, Run ("main", "hit pipe")[1]);
    }
}
