using UnityEngine;

public class ColorModes : MonoBehaviour {
	
	public static int maxColor = 38;
	
	/// <summary>
	/// Row is difficulty minus 1 and column is the boss phase; each value picks a colour mode, an
	/// index into forbiddenHues and bloomVariables.
	/// </summary>
	private static int[][] colorSchemes = new int[][]{
		new int[]{
			0,0,0,0,0,0,0, // Blue
			2,2,2, // Darkest Magenta
			8,8,8, // Heaviest Red
			3,3,3, // Darkest Cyan
			22,22,22, // Big boss, grey
			1,1,1, // Same grey
			11,11,11, // Bright red
			21,21,21, // Darkest orange
			6,6,6, // Light Blue
			20,20,20, //  Bright yellow at the end
			11 // Bright red back
		},
			
		new int[]{	
			0,0,0,0, // Big boss
			2,2,2, // Darkest Magenta
			8,8,8, // Heaviest Red
			3,3,3, // Darkest Cyan
			1,1,1, // Same grey
			11,11,11, // Bright red
			21,21,21, // Darkest orange
			6,6,6, // Light Blue
			20,20,20, // Bright yellow at the end
			11 // Bright red back
		},
		
		new int[]{		
			0,0,0,0, // Big boss
			3,3,3, // Darkest Cyan
			1,1,1, // Normal blue
			11,11,11, // Bright red
			21,21,21, // Darkest orange
			6,6,6, // Light Blue
			20,20,20, // Bright yellow at the end
			11 // Bright red back
		
		},
		
		new int[]{
			// Spiral 1
			1,1,1,1,
			7,7,7, // Dark Cyan
			21,21,21, // Darkest Orange
			6,6,6, // Light Blue
			20,20,20,
			11,
		},
		
		new int[]{
			// Spiral 2
			21,21,21,21, // Darkest Orange
			6,6,6, // Light Blue
			20,20,20, // Bright Yellow
			11 // Bright Red
		},
		
		new int[]{
			20,20,20,20, // Bright yellow at the end
			11 // Bright red back
		},
		new int[0],
		new int[0], // 7
		new int[]{
			11,21,20,6,22,
		},
		new int[0],
		
		
	};
	
	/// <summary>
	/// Per colour mode, [min,max] hue ranges in degrees that the hue step must avoid; (0,360) means
	/// no hue shift at all.
	/// </summary>
	private static Vector2[][] forbiddenHues = new Vector2[][]{
		new Vector2[]{
			new Vector2(230,280),
		}, // 0
		new Vector2[]{
			new Vector2(230, 280),
		}, // 1
		new Vector2[]{
			new Vector2(50, 190),
		}, // 2
		new Vector2[]{
			new Vector2(10, 150),
		}, // 3
		new Vector2[]{
			new Vector2(183, 323),
		}, // 4
		new Vector2[]{
			// none
		}, // 5
		new Vector2[]{
			new Vector2(160, 230),
		}, // 6
		new Vector2[]{
		}, // 7
		new Vector2[]{
		}, // 8
		new Vector2[]{
		}, // 9
		new Vector2[]{
		}, // 10
		new Vector2[]{
			new Vector2(80, 170),
		}, // 11
		new Vector2[]{
		}, // 12
		new Vector2[]{
		}, // 13
		new Vector2[]{}, // 14
		new Vector2[]{
			new Vector2(10,330),
		}, // 15
		new Vector2[]{}, // 16
		new Vector2[]{
			new Vector2(20, 180),
		}, // 17
		new Vector2[]{
			new Vector2(80, 210),
		}, // 18
		new Vector2[]{}, // 19
		new Vector2[]{
			new Vector2(170, 250)
		}, // 20
		new Vector2[]{
			new Vector2(90, 160)
		}, // 21
		new Vector2[]{}, // 22
		new Vector2[]{
			new Vector2(5, 50)
		}, // 23
		new Vector2[]{
			new Vector2(40, 200)
		}, // 24
		new Vector2[]{}, // 25
		new Vector2[]{new Vector2(55, 100),
		}, // 26
		new Vector2[]{ new Vector2(100, 170), 
		}, // 27
		new Vector2[]{
			new Vector2(30, 230),
		}, // 28
		new Vector2[]{
		}, // 29
		new Vector2[]{
			new Vector2(20, 80),
		}, // 30
		new Vector2[]{
			new Vector2(260, 330),
		}, // 31
		new Vector2[]{
			new Vector2(170, 250),
		}, // 32
		new Vector2[]{
			new Vector2(100, 160),
		}, // 33
		new Vector2[]{
			new Vector2(340, 360),
		}, // 34
		new Vector2[]{
		}, // 35
		new Vector2[]{
			new Vector2(0, 60),
		}, // 36
		new Vector2[]{
		} // 37
	};
	
	/// <summary>
	/// Two bloom settings for each colour mode; there must be maxColor (38) entries to match the
	/// mode indices.
	/// </summary>
	private static Vector2[] bloomVariables = new Vector2[]{
		new Vector2(0.25f, 0.75f), // 0
		new Vector2(0.17f, 0.85f),
		new Vector2(0.9f, 0.75f), // 2
		new Vector2(0.95f, 0.55f),
		new Vector2(0.625f, 0.99f), // 4
		new Vector2(0.5f, 1.1f),
		new Vector2(0.62f, 0.8f), // 6
		new Vector2(0.9f, 0.99f),
		new Vector2(0.2f, 0.6f), // 8
		new Vector2(0.8f, 0.75f),
		new Vector2(0.2f, 0.75f), // 10
		new Vector2(0.25f, 0f),
		new Vector2(0f, 1f), // 12
		new Vector2(0.25f, 0f),
		new Vector2(0.1f, 1f), // 14
		new Vector2(0.75f, 0.75f),
		new Vector2(0.85f, 0.9f), // 16
		new Vector2(0.55f, 0.8f),
		new Vector2(0.57f, 0.75f), // 18
		new Vector2(0.375f, 0.9f),
		new Vector2(0.32f, 0.85f), // 20
		new Vector2(0.3f, 0.9f),
		new Vector2(0.3f, 0.88f), // 22
		new Vector2(0.3f, 0.9f),
		new Vector2(0.25f, 0f), // 24
		new Vector2(0.62f, 0.8f),
		new Vector2(0.3f, 0.88f), // 26
		new Vector2(0.3f, 0.9f),
		new Vector2(0.25f, 0f), // 28
		new Vector2(0.2f, 0.6f),
		new Vector2(0.25f, 0.75f), // 30
		new Vector2(0.55f, 0.8f),
		new Vector2(0.2f, 0.6f), // 32
		new Vector2(0.25f, 0f),
		new Vector2(0.3f, 0.9f), // 34
		new Vector2(0.42f, 0.8f),
		new Vector2(0.17f, 0.85f), // 36
		new Vector2(0.3f, 0.9f)
	};
	
	/// <summary>
	/// Difficulty 0 or less, and rows left empty, fall back to mode 0; both out-of-range difficulty
	/// and phase wrap by modulo.
	/// </summary>
	public static int getColorMode(int difficulty, int phase){
		difficulty--;
		if (difficulty < 0){
			return 0;
		}
		if (difficulty >= colorSchemes.Length){
			difficulty %= colorSchemes.Length;
		}
		if (colorSchemes[difficulty].Length == 0){ // Unwritten color schemes
			return 0;
		}
		
		if (phase >= colorSchemes[difficulty].Length){
			phase %= colorSchemes[difficulty].Length;
		}
		return colorSchemes[difficulty][phase];
	}
	
	/// <summary>
	/// Example: hue +40 from curHue 200 aims at 240; under mode 0's (230,280) the step becomes
	/// 230-200=30, stopping at the range's start.
	/// </summary>
	public static int validHue(int hue, float curHue, int curColorMode){ // returns the hue step, adjusted so that
																		 // it doesn't land in or cross a forbidden hue range
		// curHue is the center position of the mod
		
		float aim = normAngle(hue + curHue);
		
		// Modes wrap to 0..maxColor-1; a negative mode still goes unchecked.
		if (curColorMode >= maxColor){ // just in case we're in a third loop over that dungeon
			curColorMode %= maxColor;
		}
		
		if (forbiddenHues[curColorMode].Length > 0){
			float ret;
			for (int i = 0; i < forbiddenHues[curColorMode].Length; i++){
				Vector2 curForb = forbiddenHues[curColorMode][i];
				// The check is per range, so a (0,360) entry after any other range may never be
				// reached.
				if (curForb.x == 0 && curForb.y == 360){ // special case; colormode that doesn't use any hues
														// just bloom		
					return 0;
				} else if (curForb.x <= aim && curForb.y >= aim){ // aim is in the middle of one of the forbidden hues
					
					ret = 0;
					if (hue < 0){
						// Moving downward, the step is clamped to the range's top edge and kept
						// non-positive.
						ret = (curForb.y - curHue) % 360;
						if (ret > 0){
							ret -= 360;
						}
						hue = (int)ret;
						
					} else {
						ret = (curForb.x - curHue) % 360;
						if (ret < 0){
							ret += 360;
						}
						hue = (int)ret;
					}
					
					return hue; // because we found the hue we landed on, no need to search more
				} else if (aim > curHue && hue < 0 && aim < curForb.y || aim < curHue && hue > 0 && aim > curForb.x){
					// aim is between the curHues and the current hue that we want to select
					ret = (aim - curHue) % 360;
					if ((hue < 0 && ret < 0)){ // so the mod doesn't cause problems
						ret += 360;
					} else if (hue > 0 && ret > 0){
						ret -= 360;
					}
					hue = (int)ret;
					return hue;
					
				}
			}
		}
		
		return hue; // default, valid select
	}
	
	/// <summary>
	/// C# % keeps the sign of a, so negatives are shifted up; -30 gives 330.
	/// </summary>
	public static float normAngle(float a){ // returns a float between 0 and 360, the equivalent modulus 360 of a
		a = a % 360;
		if (a < 0){
			a += 360;
		}
		return a;
	}
	
	public static Vector2 getBloom(int mode){
		if (mode >= maxColor){ // just to stop errors
			mode %= maxColor;
		}
		return bloomVariables[mode];
	}
	
}
