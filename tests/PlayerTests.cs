/*
 * Runs Player.Main with redirected console input and output and checks the printed lines. The
 * tests cover camera positions after mouse and scroll frames, the crosshair label's rectangle, and
 * the loading screen's count up to level activation.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class PlayerTests
{
	static string[] Run(string input, params string[] args)
	{
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Player.Main(args);
		return output.ToString().Split('\n');
	}

	static string Frames(string frame, int count)
	{
		return string.Concat(Enumerable.Repeat(frame + "\n", count));
	}

	[Fact]
	public void CameraZoomsWithinRangePassesWaterAndStopsInFrontOfWall()
	{
		var lines = Run(Frames("0 0 -100", 20) + Frames("3 0 0", 5) + "0 0 0\n");
		// The indices assume two output lines per frame, label then position: index 39 is the
		// position after the 20th frame, and 51 after the 26th and last.
		Assert.Equal("(9.60, 2.00, 0.00)", lines[39]);
		Assert.Equal("(-0.00, 1.32, -2.92)", lines[51]);
	}

	[Fact]
	public void CrosshairSitsRightOfAndBelowCentre()
	{
		Assert.Equal("(964.44446, 536.4211, 64, 64) texture", Run("0 0 0\n")[0]);
	}

	[Fact]
	public void LoadingAsksForKeyAtHundredThenActivatesLevel()
	{
		var lines = Run("", "Level1");
		var press = Array.FindIndex(lines, l => l.EndsWith("PRESS ANY KEY TO CONTINUE"));
		Assert.EndsWith(" 99", lines[press - 1]);
		Assert.EndsWith(" 100", lines[press + 1]);
		Assert.Equal("LEVEL Level1", lines[press + 2]);
		// The second argument sets the frame length to 2 s.
		Assert.Contains("LEVEL Long", Run("", "Long", "2"));
	}
}
