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
		Play.Do("press DownArrow", "wait 0.3");
		Assert.Equal(1, menu.curSel);
		Play.NoExceptions();
	}
}
