// One test a job of the design, each running the built example on its scene with a player's input lines.
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class JobTests
{
    static string Run (string scene, params string[] lines)
    {
        ProcessStartInfo start = new ProcessStartInfo ("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add (Path.Combine (AppContext.BaseDirectory, "Example.dll"));
        start.ArgumentList.Add (scene);
        using Process example = Process.Start (start);
        example.StandardInput.Write (string.Join ("\n", lines) + "\n");
        example.StandardInput.Close ();
        string output = example.StandardOutput.ReadToEnd ();
        example.WaitForExit ();
        return output;
    }

    static int Count (string output, string text)
    {
        return output.Split (text).Length - 1;
    }

    [Fact]
    public void TapFlapsTheBirdWithASoundUnlessPaused ()
    {
        string output = Run ("main", "tap", "tap", "list", "hit ground", "tap");
        Assert.Contains ("Bird at (0.0, 0.0, 0.0) turned 0.0 moving (0.0, 4.0)", output);
        Assert.Equal (2, Count (output, "Bird plays fly once"));
    }
}
