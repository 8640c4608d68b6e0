// PixelPatterns in the running game (edit mode): placePattern's dispatch by family, and a boss
// grid joined to its leader by spawnBoss.
using System.Linq;
using UnityEngine;
using Xunit;

public class PixelPatternsTests
{
	static DungeonMaster dm => DungeonMaster.dm;

	[Fact]
	public void APatternOfEachFamilyPlacesEnemies()
	{
		Play.Start(null, "edit=true");
		Play.ToMainMenu();
		// A pattern of each family as a wave of the sets places it, and WaveMaster's own shooter line (0).
		var placings = new (int id, Vector2 pos, Vector2 dir, int count, int opt1, int opt2)[] {
			(0, new Vector2(0, 4), -Vector2.up, 3, 1, 1), (168, new Vector2(-9, 3), Vector2.right, 1, 1, 0),
			(216, new Vector2(9, 2), -Vector2.right, 5, 1, 1), (328, new Vector2(0, -7), Vector2.up * 1.6f, 1, 300, 0),
			(401, new Vector2(-1, 6), -Vector2.up, 0, 7, 0), (523, new Vector2(2, 9), -Vector2.up, 1, 1, 3),
			(614, new Vector2(-10, -6), new Vector2(1.5f, 0.75f), 3, 2, 100), (700, new Vector2(9, 5), Vector2.right, 1, 6, 1),
			(816, new Vector2(9.5f, 1), -Vector2.right, 1, 0, 0), (901, new Vector2(9.5f, 1), -Vector2.right, 1, 0, 0) };
		foreach (var p in placings)
		{
			dm.restartGame();
			Host.Step();
			int players = dm.egod.getActiveCount();
			dm.wm.pix.placePattern(p.id, p.pos, p.dir, p.count, p.opt1, p.opt2);
			Host.Wait(0.5f);
			Assert.True(dm.egod.getActiveCount() > players, "pattern " + p.id + " placed no enemy");
		}
		Play.NoExceptions();
	}

	[Fact]
	public void ABossGridIsJoinedToItsLeaderAtTheIDsItsCellsSay()
	{
		Play.Start(null, "edit=true");
		Play.ToMainMenu();
		dm.restartGame();
		// caltavel_theRainbow (A_Waves.15), as spawnBoss built it: its leader (type 5) sits in row 17, column 6.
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
