/*
 * Starts the program and checks that the intro leads to a main menu that offers play.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void IntroLeadsToMainMenuWithItsRows()
	{
		Play.Start();
		string show = Play.ToMainMenu();
		var menu = DungeonMaster.dm.menu;
		Assert.Equal(0, menu.menuID);
		Assert.Contains("PLAY", show.ToUpperInvariant());
		Play.NoExceptions();
	}
}
