// PixelPatterns in the running game (edit mode): a boss grid joined to its leader by spawnBoss.
using System.Linq;
using UnityEngine;
using Xunit;

public class PixelPatternsTests
{
	static DungeonMaster dm => DungeonMaster.dm;

	[Fact]
	public void ABossGridIsJoinedToItsLeaderAtTheIDsItsCellsSay()
	{
		Play.Start(null, "edit=true");
		Play.ToMainMenu();
		dm.restartGame();
		// caltavel_theRainbow (A_Waves.RainbowGridBosses), as spawnBoss built it: its leader (type 5) sits in row 17, column 6.
		dm.wm.pix.placePattern(158, Vector2.zero, -Vector2.right);
		Pixel leader = Host.Objects.Select(o => o.GetComponent<Pixel>()).Single(p => p != null && p.gameObject.activeSelf && p.type == 5 && p.me.isActive);
		// Its row: 1,6,2,0,blank,1,leader,1; the row above: blank,1,6,blank,6,1,1,blank,1.
		int?[] row = { 1, 6, 2, 0, null, 1, 5, 1 }, above = { null, 1, 6, null, 6, 1, 1, null, 1 };
		for (int col = 0; col < row.Length; col++) Assert.Equal(row[col], leader.getPixelAtID(col - 6, 0)?.type);
		for (int col = 0; col < above.Length; col++) Assert.Equal(above[col], leader.getPixelAtID(col - 6, 1)?.type);
		Assert.Same(leader, leader.getPixelAtID(1, 0).root);
		Play.NoExceptions();
	}
}
