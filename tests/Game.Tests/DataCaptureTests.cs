// Play data (DataCapture) recorded with recData=true: playdata.txt and heatmap.txt in the data folder.
using System.IO;
using Xunit;

public class DataCaptureTests
{
	// A first run ended from the pause screen, then the game-over screen left for the menu.
	static string PlayAndLeave(params string[] settings)
	{
		string data = Play.Start(null, settings);
		ModeTests.DieInFirstRun();
		Play.Do("press Escape", "wait 3", "press Escape", "wait 3");
		Assert.Contains("QUIT", Play.Do("show"));
		Play.NoExceptions();
		return data;
	}

	[Fact]
	public void RecDataRunWritesItsWavesDeathAndHeatMap()
	{
		string data = PlayAndLeave("recData=true");
		string[] lines = File.ReadAllLines(Path.Combine(data, "playdata.txt"));
		Assert.Contains(lines, l => l.StartsWith("wave,") && l.EndsWith(",168"));
		Assert.Single(lines, l => l.StartsWith("death,"));
		string heat = File.ReadAllText(Path.Combine(data, "heatmap.txt"));
		Assert.Matches(@"^heat,\d+,0,168,[0-9.]+,\d+:\d+:\d+\n$", heat);
	}

	[Fact]
	public void RunWithoutRecDataWritesNothing()
	{
		string data = PlayAndLeave();
		Assert.False(File.Exists(Path.Combine(data, "playdata.txt")));
		Assert.False(File.Exists(Path.Combine(data, "heatmap.txt")));
	}
}
