/*
 * Builds one formation of units around a centre point, chosen by opt1 from five fixed layouts, and
 * configures every unit to share that centre and a scaled direction. Each layout places units in
 * concentric groups at offsets of about 1, 2, 3 and 4 from pos. Before moving on, it gives each
 * group a radius value and, in most cases, a speed. Every unit comes from lonePix.spawn, then gets
 * the same seven-value motion array through setMVs. Shooter units (type 6) also get fire rate and
 * bullet speed settings where the case sets them, and each unit is activated last. All spawning
 * happens before the single yield break, so the whole formation appears in the coroutine's first
 * step.
 */
using UnityEngine;
using System.Collections;

public partial class T_Waves : MonoBehaviour {
	
	/// <summary>
	/// A static coroutine, so it has no T_Waves instance to work with. opt1 selects the layout.
	/// opt2 is copied as the seventh motion value in cases 1 to 4. The integer part of detail1 is
	/// the weapon for shooter units, except in case 5. detail2 scales dir.
	/// </summary>
	static IEnumerator Tanner_BigRoller (Vector2 pos, Vector2 dir, int opt1, int opt2, float detail1, float detail2) {
		
		// The cast truncates toward zero, so detail1 = 3.9 gives weapon 3 and detail1 = -2.7 gives
		// -2.
		int weapon = (int)detail1;
		// Starts at 0 on purpose: cases 2, 3 and 4 spawn their innermost units before assigning
		// speed, so those units receive 0 in the speed slot.
		float speed = 0f;
		// Left unassigned here; every case sets radius before its first setMVs call, which
		// satisfies the compiler's definite-assignment check.
		float radius;
		
		// Scales the direction once, so every unit in the formation gets the same vector. For
		// example, dir (1, 0) with detail2 = 2 becomes (2, 0). detail2 = 0 yields (0, 0) for all
		// units.
		dir *= detail2;
		
		// Only opt1 values 1 to 5 are handled; any other value spawns nothing and the coroutine
		// ends immediately.
		switch (opt1) {
			
		// Layout 1 spawns 30 units (4 + 6 + 8 + 12), all sharing speed 0.5. Only the six units in
		// the second group are shooters.
		case 1:
			
			// The first group of four sits one unit from pos on each axis but carries radius 1.25.
			// The offset and the radius are separate numbers, so changing one does not adjust the
			// other.
			radius = 1.25f;
			speed = 0.5f;
			
			// echo, bulletSpeed and fireRate are declared inside this case, but every case in a
			// switch shares one scope. Cases 2 to 5 assign and use these same variables without
			// redeclaring them. Removing or moving these declarations out of case 1 stops the
			// later cases from compiling.
			var echo = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), Vector2.zero, 8);
			// The array order is fixed at centre x, centre y, direction x, direction y, radius,
			// speed, opt2. opt2 is an int and is widened to float by the array initializer. For
			// example, pos (10, 5), scaled dir (2, 0), opt2 = 1 gives {10, 5, 2, 0, 1.25, 0.5, 1}.
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			// Each unit is configured through setMVs before activate is called on it. The same
			// spawn, set, activate order repeats for every unit in this method.
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			// The second group uses radius 2.5 and introduces the shooter settings. In this case
			// the settings apply to these six units only.
			radius = 2.5f;
			float bulletSpeed = 2.5f;
			float fireRate = 2f;
			
			// Only type 6 spawns pass the fifth argument. The six positions (±2, ±1) and (0, ±2)
			// lie about 2 to 2.24 from pos.
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			// In this case the shooter is given bullet speed before fire rate. The other cases
			// call these two setters in the reverse order.
			echo.setBulSpdAll (bulletSpeed);
			echo.setFireRateAll (fireRate);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setBulSpdAll (bulletSpeed);
			echo.setFireRateAll (fireRate);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setBulSpdAll (bulletSpeed);
			echo.setFireRateAll (fireRate);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setBulSpdAll (bulletSpeed);
			echo.setFireRateAll (fireRate);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setBulSpdAll (bulletSpeed);
			echo.setFireRateAll (fireRate);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setBulSpdAll (bulletSpeed);
			echo.setFireRateAll (fireRate);
			echo.activate();
			
			// The third group has eight units of types 7, 3 and 0. Type 7 sits on the horizontal
			// axis at ±3, type 0 on the vertical axis at ±3, and type 3 at (±3, ±1.5).
			radius = 3.75f;
			
			echo = lonePix.spawn (7, new Vector2 (pos.x + 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			// The outermost group has twelve type 0 units at (±4, 0), (0, ±4), (±3, ±2) and (±2,
			// ±3). The distances from pos range from about 3.61 to 4, while the radius value
			// passed to every unit is 5.
			radius = 5.0f;
			
			echo = lonePix.spawn (0, new Vector2 (pos.x + 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y + 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 2, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 2 , pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 3, pos.y + 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 3, pos.y - 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 2, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 2, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y - 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			// Without break, C# would reject the case because control cannot fall through to case
			// 2.
			break;
			
			
		// Layout 2 spawns 32 units. It adds a pair of shooters just left and right of pos before
		// the same four groups as layout 1.
		case 2:
			
			// speed is still 0 from its initial value, so the two centre shooters get 0 in the
			// speed slot and radius 0.2. Their fire rate and bullet speed are 0.5 and 4.
			radius = 0.2f;
			fireRate = 0.5f;
			bulletSpeed = 4f;
			
			// Being at ±0.5 on the x axis, this pair sits inside the first group's offset of 1.
			echo = lonePix.spawn (6, new Vector2 (pos.x + 0.5f, pos.y), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 0.5f , pos.y), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			
			// These four values apply to every unit spawned after this point in layout 2. That
			// includes the type 6 units in the second and outer groups, which get fire rate and
			// bullet speed 1.75.
			radius = 1.25f;
			speed = 1.5f;
			bulletSpeed = 1.75f;
			fireRate = 1.75f;
			
			// The first group alternates types 0 and 7: type 0 on the x axis and type 7 on the y
			// axis.
			echo = lonePix.spawn (0, new Vector2 (pos.x + 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			// Only radius changes for the second group; speed 1.5 and the 1.75 shooter settings
			// carry over from above.
			radius = 2.5f;
			
			// The same six positions as layout 1's second group, all type 6 with the detail1
			// weapon.
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			
			// The third group uses radius 3.75. At +3 on the x axis it uses type 0 where layout 1
			// used type 7.
			radius = 3.75f;
			
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			// The outer group uses radius 5. Four of its twelve units are shooters and the other
			// eight are type 0.
			radius = 5f;
			
			echo = lonePix.spawn (0, new Vector2 (pos.x + 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			// The shooters sit at (3, 2), (-2, 3), (-3, -2) and (2, -3). Each is the previous one
			// turned a quarter turn about pos, which forms a four-way pinwheel.
			echo = lonePix.spawn (6, new Vector2 (pos.x + 3, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 2, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2 , pos.y + 3), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 3, pos.y + 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 3, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 2, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 3), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y - 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			// Ends layout 2.
			break;
			
			
		// Layout 3 spawns 34 units. It has four centre shooters on the diagonals, the same
		// four-group structure as before, and separate shooter settings for the outer group.
		case 3:
			
			// The centre shooters again get speed 0, because speed is not assigned before them in
			// this case. They get radius 0.2, fire rate 0.25 and bullet speed 4.
			radius = 0.2f;
			fireRate = 0.25f;
			bulletSpeed = 4f;
			
			// The four positions (±0.5, ±0.5) are the diagonal corners around pos. All four use
			// the detail1 weapon.
			echo = lonePix.spawn (6, new Vector2 (pos.x + 0.5f, pos.y + 0.5f), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 0.5f , pos.y - 0.5f), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 0.5f , pos.y - 0.5f), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 0.5f , pos.y + 0.5f), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			
			
			
			// From here, units get speed 1. The second-group shooters use bullet speed 2.5 and
			// fire rate 0.5.
			radius = 1.25f;
			speed = 1f;
			bulletSpeed = 2.5f;
			fireRate = 0.5f;
			
			// As in layout 2, type 0 sits on the x axis and type 7 on the y axis.
			echo = lonePix.spawn (0, new Vector2 (pos.x + 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			// The second group reuses the six standard offsets with radius 2.5.
			radius = 2.5f;
			
			weapon = (int)detail1;
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			
			// The third group uses the same type arrangement as layout 2's third group.
			radius = 3.75f;
			
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			// bulletSpeed and fireRate are reassigned here, so only the outer pinwheel shooters
			// get 1.5 and 3. The second group already received its values above.
			radius = 5f;
			bulletSpeed = 1.5f;
			fireRate = 3f;
			
			echo = lonePix.spawn (0, new Vector2 (pos.x + 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			// These are the same pinwheel positions as layout 2, with the updated shooter
			// settings.
			echo = lonePix.spawn (6, new Vector2 (pos.x + 3, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 2, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2 , pos.y + 3), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 3, pos.y + 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 3, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 2, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 3), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y - 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			// Ends layout 3.
			break;
			
			
			
		// Layout 4 follows layout 3's counts and settings. It differs in the weapon on two centre
		// shooters, the swapped types in the first group, and a mixed-type outer group.
		case 4:
			
			radius = 0.2f;
			fireRate = 0.25f;
			bulletSpeed = 4f;
			
			echo = lonePix.spawn (6, new Vector2 (pos.x + 0.5f, pos.y + 0.5f), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			// Passes the literal 101 instead of weapon. The two units on the left diagonals (-0.5,
			// ±0.5) ignore detail1, while the right-hand pair uses it.
			echo = lonePix.spawn (6, new Vector2 (pos.x - 0.5f , pos.y - 0.5f), Vector2.zero, 8, 101);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 0.5f , pos.y - 0.5f), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 0.5f , pos.y + 0.5f), Vector2.zero, 8,  101);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			
			
			
			// These match layout 3's values for the first and second groups.
			radius = 1.25f;
			speed = 1f;
			bulletSpeed = 2.5f;
			fireRate = 0.5f;
			
			// Type 7 now sits on the x axis and type 0 on the y axis, the reverse of layouts 2 and
			// 3.
			echo = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			radius = 2.5f;
			
			// weapon is read from detail1 again with the same truncation as at the top. The
			// literal 101 above was passed directly and never stored in weapon.
			weapon = (int)detail1;
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			
			// The third group matches layout 3's third group.
			radius = 3.75f;
			
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			// The outer group gets radius 5, and its shooters get bullet speed 1.5 and fire rate
			// 3. speed is assigned 1 again, the same value it already holds.
			radius = 5f;
			bulletSpeed = 1.5f;
			fireRate = 3f;
			speed = 1f;
			
			// Going round the ring, the types repeat as 3, 6, 7: type 3 on the axes at ±4, type 6
			// at the pinwheel positions, and type 7 at (2, 3) and its quarter-turn rotations.
			echo = lonePix.spawn (3, new Vector2 (pos.x + 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 3, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x + 2, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x, pos.y + 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2 , pos.y + 3), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 3, pos.y + 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 3, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 2, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x, pos.y - 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 3), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.setFireRateAll (fireRate);
			echo.setBulSpdAll (bulletSpeed);
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x + 3, pos.y - 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, speed, opt2 });
			echo.activate();
			
			// Ends layout 4.
			break;
			
			
			
		// Layout 5 uses layout 1's 30 positions and mostly the same types. It ignores the shared
		// speed, opt2 and detail1 values.
		case 5:

			radius = 1.25f;
			
			echo = lonePix.spawn (7, new Vector2 (pos.x + 1, pos.y), Vector2.zero, 8);
			// The speed slot is the literal 3 and the last slot is 1, so opt2 has no effect in
			// this layout. The int 3 here and 3f on the following lines both become 3.0 in the
			// float array.
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3, 1 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y + 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 1, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x, pos.y - 1), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			
			radius = 2.5f;
			// weapon is overwritten with 901 before its only use in this case, so detail1 has no
			// influence on layout 5.
			weapon = 901;
			
			// These type 6 units are activated without setFireRateAll or setBulSpdAll calls.
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x + 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y + 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y + 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x - 2, pos.y - 1), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (6, new Vector2 (pos.x, pos.y - 2), Vector2.zero, 8, weapon);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			
			// The third group matches layout 1's third group, with the fixed speed 3 and last
			// value 1.
			radius = 3.75f;
			
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y + 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (7, new Vector2 (pos.x - 3, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x - 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (3, new Vector2 (pos.x + 3, pos.y - 1.5f), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			// The outer group has twelve type 0 units at the same positions as layout 1, with
			// radius 5.
			radius = 5f;
			
			// Like every unit in this layout, it gets speed 3 and last value 1 whatever opt2 is.
			echo = lonePix.spawn (0, new Vector2 (pos.x + 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y + 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 2, pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y + 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 2 , pos.y + 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 3, pos.y + 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 4, pos.y), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 3, pos.y - 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x - 2, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x, pos.y - 4), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 2, pos.y - 3), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			echo = lonePix.spawn (0, new Vector2 (pos.x + 3, pos.y - 2), Vector2.zero, 8);
			echo.setMVs (new float[] {pos.x, pos.y, dir.x, dir.y, radius, 3f, 1 });
			echo.activate();
			
			// Ends layout 5.
			break;
			
		}
		
		// The enumerator finishes on its first MoveNext, so a caller running this as a coroutine
		// sees all units spawned in one step with no later frames.
		yield break;
		
	}

}
