/*
 * Coroutines and helpers that move Enemy objects along scripted paths, with most of them reading
 * their tuning from e.moveVars. The orbit and petal patterns write e.box.myPos directly at each
 * step, placing the enemy at a radius and angle around its current parent. theFlowerMotion and
 * collectBoss instead set a velocity with e.setLinear, then poll the box position until a target
 * is reached or passed. theFlowerMotion uses distanceCalc to pick the nearest corner and
 * posCalculator to order the corners. theRainbowBombOrbit starts DIE in parallel once its inward
 * pass ends.
 */
using UnityEngine;
using System.Collections;

public partial class EnemyGod : MonoBehaviour {

	/// <summary>
	/// Parents e to its target and swings it in and out around it. The radius runs from rMax
	/// (moveVars[2] plus 2.25) down to rMin (moveVars[3]) and back in steps of 0.01, one step per
	/// wait. The angle turns against cw on the way in and with cw on the way out. The duration
	/// (moveVars[0]) is checked only at the top of each pass, so a cycle that has begun finishes
	/// unless friend is set. Example: moveVars[2] of 0.75 and rMin of 1 give rMax 3, so each sweep
	/// takes 200 steps.
	/// </summary>
	public IEnumerator theRainbowBodyOrbit (Enemy e) {
		float timer = Time.time;
		float spd = e.moveVars [1], rMax = e.moveVars [2] + 2.25f, rMin = e.moveVars [3], cw = e.moveVars[4];
		// A moveVars[4] of exactly 1 gives direction +1; any other value, including 0, gives -1.
		cw = (cw == 1f) ? 1 : -1;
		// Radius 1 is used only for the very first placement; later passes start from rMax, which
		// is set at the end of each pass.
		float r = 1f;
		Vector2 ori = e.targetEnemy.box.globalPos, screenOri = new Vector2 (0, 0);
		e.box.setParent (e.targetEnemy.box);
		float angle = Pixel.getAngle(e.box.myPos);
		while (Time.time - timer <= e.moveVars [0]) {
			// friend is checked here and in both sweeps; a sweep that breaks falls through to this
			// check, which ends the whole coroutine.
			if (e.friend) {
				break;
			}
			Vector2 fly = Pixel.getDir(angle) * r;
			// The angle step scales with Time.deltaTime, so the turn rate follows frame time,
			// while the radius step is a fixed amount per iteration.
			angle += spd * Time.deltaTime * 30 * (-cw);
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			ori = e.targetEnemy.box.globalPos;
			r = rMax;
			while (r >= rMin) {
				if (e.friend) {
					break;
				}
				angle += spd * Time.deltaTime * 30 * (-cw);
				angle = Pixel.fixAng(angle);
				fly = Pixel.getDir(angle) * r;
				e.box.myPos = fly;
				// WaitForSeconds resumes on a frame, so each step lasts at least 0.01 s and never
				// less than one frame.
				yield return new WaitForSeconds(0.01f);
				r -= 0.01f;
			}
			r = rMin;
			while (r <= rMax) {
				if (e.friend) {
					break;
				}
				angle += spd * Time.deltaTime * 30 * (cw);
				angle = Pixel.fixAng(angle);
				fly = Pixel.getDir(angle) * r;
				e.box.myPos = fly;
				yield return new WaitForSeconds(0.01f);
				r += 0.01f;
			}
			r = rMax;
		}
		yield break;
	}

	/// <summary>
	/// Does the same in-out orbit as theRainbowBodyOrbit, but the radius steps are 0.05, five times
	/// larger. The turning directions are swapped: it turns with cw on the way in and against cw on
	/// the way out.
	/// </summary>
	public IEnumerator theRainbowBodyOrbit2 (Enemy e) {
		float timer = Time.time;
		float spd = e.moveVars [1], rMax = e.moveVars [2] + 2.25f, rMin = e.moveVars [3], cw = e.moveVars[4];
		cw = (cw == 1f) ? 1 : -1;
		float r = 1f;
		Vector2 ori = e.targetEnemy.box.globalPos, screenOri = new Vector2 (0, 0);
		e.box.setParent (e.targetEnemy.box);
		float angle = Pixel.getAngle(e.box.myPos);
		while (Time.time - timer <= e.moveVars [0]) {
			if (e.friend) {
				break;
			}
			Vector2 fly = Pixel.getDir(angle) * r;
			angle += spd * Time.deltaTime * 30 * (cw);
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			ori = e.targetEnemy.box.globalPos;
				r = rMax;
				while (r >= rMin) {
					if (e.friend) {
						break;
					}
					angle += spd * Time.deltaTime * 30 * (cw);
					angle = Pixel.fixAng(angle);
					fly = Pixel.getDir(angle) * r;
					e.box.myPos = fly;
					yield return new WaitForSeconds(0.01f);
					r -= 0.05f;
				}
				r = rMin;
				while (r <= rMax) {
					if (e.friend) {
						break;
					}
					angle += spd * Time.deltaTime * 30 * (-cw);
					angle = Pixel.fixAng(angle);
					fly = Pixel.getDir(angle) * r;
					e.box.myPos = fly;
					yield return new WaitForSeconds(0.01f);
					r += 0.05f;
				}
				r = rMax;
			
		}
		yield break;
	}

	/// <summary>
	/// Waits timer seconds, polling once per frame, then calls e.p.detach(true) and waits 0.2 s
	/// more before ending.
	/// </summary>
	public IEnumerator DIE (Enemy e, float timer) {
		float timer1 = Time.time;
		while (Time.time - timer1 < timer) {
			yield return null;
		}
		e.p.detach (true);
		yield return new WaitForSeconds (0.2f);
		yield break;
	}

	/// <summary>
	/// Dives straight in from rMax (moveVars[2] plus 8) to the centre of the local frame in steps
	/// of 0.08. It then starts DIE and drifts back out to rMinS (moveVars[2] plus 1) in steps of
	/// 0.03. The angle is never advanced, so both legs run along the single ray taken from the
	/// starting position. Example: a moveVars[2] of 2 gives rMax 10, about 125 inward steps, and
	/// rMinS 3, about 100 outward steps.
	/// </summary>
	public IEnumerator theRainbowBombOrbit (Enemy e) {
		float timer = Time.time;
		float spd = e.moveVars [1], rMax = e.moveVars [2] + 8, rMin = 0, rMinS = e.moveVars [2] + 1, cw = e.moveVars[4];
		cw = (cw == 1f) ? 1 : -1;
		float r = rMax;
		Vector2 ori = new Vector2 (0, 0);
		float angle = Pixel.getAngle(e.box.myPos);
		Vector2 fly = Pixel.getDir(angle) * r;
		angle = Pixel.fixAng(angle);
		e.box.myPos = fly;
		r = rMax;
		while (r >= rMin) {
			if (e.friend) {
				break;
			}
			angle = Pixel.fixAng(angle);
			fly = Pixel.getDir(angle) * r;
			e.box.myPos = fly;
			yield return new WaitForSeconds(0.01f);
			r -= 0.08f;
		}
		// DIE runs as a separate coroutine, so the outward drift continues during its countdown.
		// moveVars[5] decides whether the detach lands before or after the drift ends.
		StartCoroutine (DIE (e, e.moveVars [5]));
		fly = Pixel.getDir(angle) * r;
		angle = Pixel.fixAng(angle);
		e.box.myPos = fly;
		r = rMin;
		while (r <= rMinS) {
			if (e.friend) {
				break;
			}
			angle = Pixel.fixAng(angle);
			fly = Pixel.getDir(angle) * r;
			e.box.myPos = fly;
			yield return new WaitForSeconds(0.01f);
			r += 0.03f;
		}
		r = rMinS;
		yield break;
	}

	/// <summary>
	/// Flies through four corners, p1, p2, p3 and endpos, starting at the nearest and going around
	/// in a random direction, then returns to the first corner. Next it parks at the midpoint of
	/// the first two corners and moves to ori, where it holds for 14 s. It then moves to the
	/// midpoint of the last two corners and picks a new order. The duration in moveVars[0] is
	/// checked only between whole cycles.
	/// </summary>
	public IEnumerator theFlowerMotion (Enemy e) {
		int A = UnityEngine.Random.Range(0, 2);
		Vector2 endpos = new Vector2 (e.moveVars [2], e.moveVars [3]);
		Vector2 p1 = new Vector2 (e.moveVars [4], e.moveVars [5]);
		Vector2 p2 = new Vector2 (e.moveVars [6], e.moveVars [7]);
		Vector2 p3 = new Vector2 (e.moveVars [8], e.moveVars [9]);
		Vector2 curpos = new Vector2(e.box.myPos.x, e.box.myPos.y);
	    float fourPointSpd = e.moveVars [1];
		// The index follows the endpoints order below: 0 to 2 for p1 to p3, and 3 for endpos.
		int ret = distanceCalc(e, p1, p2, p3, endpos);
		Vector2[] endpoints = {p1, p2, p3, endpos};
		// This velocity points from the chosen corner toward curpos; the first leg below replaces
		// it on its first frame.
		e.setLinear((curpos-endpoints[ret]).normalized * fourPointSpd, Vector2.zero); 
        Vector2[] poses = posCalculator(endpoints, ret);
		float fourPointLast = (p1 - (Vector2)e.box.myPos).sqrMagnitude;
		float timer = Time.time;
		// The Vector3 converts to Vector2 and drops z, so only moveVars[10] and [11] matter.
		Vector2 ori = new Vector3 (e.moveVars [10], e.moveVars [11], 0);
		while (Time.time - timer <= e.moveVars [0]) {
			int count = 0;
			// count stops at 1, so the four corners are visited once per cycle.
			while (count < 1) {
				fourPointLast = (poses [0] - (Vector2)e.box.myPos).sqrMagnitude;
				// Each leg re-aims every frame and ends within about 0.0316 units (squared 0.001),
				// or when the squared distance grows by more than 0.00001 over the previous frame,
				// meaning the point was passed. Example: a last value of 0.04 followed by 0.05
				// ends the leg. Velocity is not zeroed between legs.
				while ((poses [0] - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (poses [0] - (Vector2)e.box.myPos).sqrMagnitude) {
					fourPointLast = (poses [0] - (Vector2)e.box.myPos).sqrMagnitude;
					Vector2 thisway = (poses [0] - (Vector2)e.box.myPos).normalized;
					e.setLinear (thisway * fourPointSpd, Vector2.zero);
					yield return null;
				}
	            fourPointLast = (poses[1] - (Vector2)e.box.myPos).sqrMagnitude;
			    while ((poses[1] - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (poses[1] - (Vector2)e.box.myPos).sqrMagnitude)    {
					fourPointLast = (poses[1] - (Vector2)e.box.myPos).sqrMagnitude;
					Vector2 thisway = (poses[1] - (Vector2)e.box.myPos).normalized;
					e.setLinear (thisway * fourPointSpd, Vector2.zero);
			        yield return null;
	            }
	            fourPointLast = (poses[2] - (Vector2)e.box.myPos).sqrMagnitude;
			    while ((poses[2] - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (poses[2] - (Vector2)e.box.myPos).sqrMagnitude)    {
					fourPointLast = (poses[2] - (Vector2)e.box.myPos).sqrMagnitude;
					Vector2 thisway = (poses[2] - (Vector2)e.box.myPos).normalized;
					e.setLinear (thisway * fourPointSpd, Vector2.zero);
			        yield return null;
	            }
	            fourPointLast = (poses[3] - (Vector2)e.box.myPos).sqrMagnitude;
			    while ((poses[3] - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (poses[3] - (Vector2)e.box.myPos).sqrMagnitude)    {
					fourPointLast = (poses[3] - (Vector2)e.box.myPos).sqrMagnitude;
					Vector2 thisway = (poses[3] - (Vector2)e.box.myPos).normalized;
					e.setLinear (thisway * fourPointSpd, Vector2.zero);
			        yield return null;
	            }
				count++;
				yield return null;
			}
			fourPointLast = (poses [0] - (Vector2)e.box.myPos).sqrMagnitude;
			// Returns to the first corner, which closes the loop.
			while ((poses [0] - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (poses [0] - (Vector2)e.box.myPos).sqrMagnitude) {
				fourPointLast = (poses [0] - (Vector2)e.box.myPos).sqrMagnitude;
				Vector2 thisway = (poses [0] - (Vector2)e.box.myPos).normalized;
				e.setLinear (thisway * fourPointSpd, Vector2.zero);
				yield return null;
			}
			Vector2 midPoint = new Vector2((poses[0].x + poses[1].x)/2, (poses[0].y + poses[1].y)/2);
			Vector2 goMid = (midPoint - (Vector2)e.box.myPos).normalized;
			// The heading to the midpoint is set once and not re-aimed; the loop below only
			// watches distance, so it ends on arrival or overshoot.
			e.setLinear (goMid * fourPointSpd, Vector2.zero);
			fourPointLast = (midPoint - (Vector2)e.box.myPos).sqrMagnitude;
			while ((midPoint - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (midPoint - (Vector2)e.box.myPos).sqrMagnitude) {
				fourPointLast = (midPoint - (Vector2)e.box.myPos).sqrMagnitude;
				yield return null;
			}
			e.setLinear(Vector2.zero, Vector2.zero);
			yield return new WaitForSeconds(1f);
			Vector2 goCen = (ori - (Vector2)e.box.myPos).normalized;
			e.setLinear (goCen * fourPointSpd, Vector2.zero);
			fourPointLast = (ori - (Vector2)e.box.myPos).sqrMagnitude;
			while ((ori - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (ori - (Vector2)e.box.myPos).sqrMagnitude) {
				fourPointLast = (ori - (Vector2)e.box.myPos).sqrMagnitude;
				yield return null;
			}
			e.setLinear(Vector2.zero, Vector2.zero);
			// This hold falls inside every cycle, so a cycle takes at least 16 s of waiting plus
			// travel time.
			yield return new WaitForSeconds(14f);
			Vector2 midPointOther = new Vector2((poses[2].x + poses[3].x)/2, (poses[2].y + poses[3].y)/2);
			fourPointLast = (midPointOther - (Vector2)e.box.myPos).sqrMagnitude;
			while ((midPointOther - (Vector2)e.box.myPos).sqrMagnitude > 0.001f && fourPointLast + 0.00001f >= (midPointOther - (Vector2)e.box.myPos).sqrMagnitude) {
				fourPointLast = (midPointOther - (Vector2)e.box.myPos).sqrMagnitude;
				Vector2 thisway = (midPointOther - (Vector2)e.box.myPos).normalized;
				e.setLinear (thisway * fourPointSpd, Vector2.zero);
				yield return null;
			}
			e.setLinear(Vector2.zero, Vector2.zero);
			yield return new WaitForSeconds(1f);
			// curpos still holds the spawn-time position, so this velocity points from the new
			// nearest corner toward it until the first leg re-aims.
			ret = distanceCalc(e, p1, p2, p3, endpos);
			e.setLinear((curpos-endpoints[ret]).normalized * fourPointSpd, Vector2.zero);
	        poses = posCalculator(endpoints, ret);
		}	
        yield break;
    }

	/// <summary>
	/// Parents e to its target and spins it around the target, with turns scaled by 45 and cw.
	/// While the target lies within about 0.707 units of the world origin (squared 0.5), each cycle
	/// grows the radius from rMin to rMax by 0.03 per step. It then shrinks the radius back by
	/// 0.005 per step, six times more slowly. Otherwise it circles at rMin, or at radius 1 on the
	/// first pass. Example: rMin 1 and rMax 2.5 give 50 steps out and 300 back. This method never
	/// checks friend.
	/// </summary>
	public IEnumerator theFlowerPetalMotion (Enemy e) {
		float timer = Time.time;
		float spd = e.moveVars [1], rMax = e.moveVars [2], rMin = e.moveVars [3], cw = e.moveVars[4];
		cw = (cw == 1f) ? 1 : -1;
		float r = 1f;
		Vector2 ori = e.targetEnemy.box.globalPos, screenOri = new Vector2 (0, 0);
		e.box.setParent (e.targetEnemy.box);
		float angle = Pixel.getAngle(e.box.myPos);
		while (Time.time - timer <= e.moveVars [0]) {
			Vector2 fly = Pixel.getDir(angle) * r;
			angle += spd * Time.deltaTime * 45 * cw;
			angle = Pixel.fixAng(angle);
			e.box.myPos = fly;
			ori = e.targetEnemy.box.globalPos;
			// The target position is read again only before each petal cycle, so a cycle that has
			// begun finishes even if the target moves away.
			while ((screenOri - ori).sqrMagnitude < 0.5f && Time.time - timer <= e.moveVars [0]) {
				ori = e.targetEnemy.box.globalPos;
				r = rMin;
				while (r <= rMax) {
					fly = Pixel.getDir(angle) * r;
					angle += spd * Time.deltaTime * 45 * cw;
					angle = Pixel.fixAng(angle);
					e.box.myPos = fly;
					yield return new WaitForSeconds(0.01f);
					r += 0.03f;
				}
				r = rMax;
				while (r >= rMin) {
					fly = Pixel.getDir(angle) * r;
					angle += spd * Time.deltaTime * 45 * cw;
					angle = Pixel.fixAng(angle);
					e.box.myPos = fly;
					yield return new WaitForSeconds(0.01f);
					r += -0.005f;
				}
				yield return null;
			}
			r = rMin;
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Returns the index of the point nearest e's local position, in the order p1, p2, p3, endpos.
	/// Squared distances are truncated to int, and strict less-than keeps the earliest of equal
	/// values. Example: from (0,0), the values 9, 4, 2 and 2.25 become 9, 4, 2, 2, so p3 (index 2)
	/// beats endpos. If every value is 1000 or more, the result is 0.
	/// </summary>
	public int distanceCalc (Enemy e, Vector2 p1, Vector2 p2, Vector2 p3, Vector2 endpos) {
		Vector2 pos = new Vector2 (e.box.myPos.x, e.box.myPos.y);
		int mindistance = 1000, index = 0;
		int dist1 = (int)(Mathf.Pow((pos.x - p1.x), 2) + Mathf.Pow((pos.y - p1.y), 2));
		int dist2 = (int)(Mathf.Pow((pos.x - p2.x), 2) + Mathf.Pow((pos.y - p2.y), 2));
		int dist3 = (int)(Mathf.Pow((pos.x - p3.x), 2) + Mathf.Pow((pos.y - p3.y), 2));
		int dist4 = (int)(Mathf.Pow((pos.x - endpos.x), 2) + Mathf.Pow((pos.y - endpos.y), 2));
		int[] dists = {dist1, dist2, dist3, dist4};
		for (int i = 0; i < dists.Length; i++) {
			if (dists [i] < mindistance) {
				mindistance = dists [i];
				index = i;
			}
		}
		return index; 
	}

	/// <summary>
	/// Orders the four endpoints starting at ret, walking forward or backward at random with
	/// wraparound. Going backward, ret gains 4 once the index would turn negative. Example: ret 1
	/// gives 1 and 0, then ret becomes 5, giving 3 and 2, so the order is p2, p1, endpos, p3. Going
	/// forward from 1 gives p2, p3, endpos, p1.
	/// </summary>
	public Vector2[] posCalculator (Vector2[] endpoints, int ret) {
		Vector2[] poses = new Vector2[4];
		// The integer Random.Range excludes its upper bound, so r is 0 or 1.
		int r = UnityEngine.Random.Range(0, 2);
		if (r == 0) {
			for (int i = 0; i < 4; i++) {
				if (ret + i < 0) {
					ret = ret + 4;
				}
				poses [i] = endpoints [(ret + i) % 4];
			}	
		} else {
			for (int i = 0; i < 4; i++) {
				if (ret - i < 0) {
					ret = ret + 4;
				}
				poses [i] = endpoints [(ret - i) % 4];
			}
		}
		return poses;
	}

	Vector2 getThemTangent(Vector2 ori, Vector2 pos, float r, bool cw) {
		Vector2 Q = pos + (ori - pos) * 0.5f;
		float RPOR = (ori - Q).magnitude;
		float A = Q.x * Q.x - ori.x * ori.x + Q.y * Q.y - ori.y * ori.y - RPOR * RPOR + r * r;
		float B = Q.x - ori.x, C = Q.y - ori.y;
		float x, y, a, b, c;
		Vector2 send;
		// When B is zero the line is horizontal, at y = A/(2C), and x comes from the quadratic;
		// the C-zero branch is the mirrored case.
		if (B == 0) {
			y = A / (2 * C);
	        b = -2 * ori.x;
			c = ori.x * ori.x + (y - ori.y) * (y - ori.y) - r * r;
			x = (-b + Mathf.Sqrt(b*b - 4*c))/2;
			send = new Vector2(x, y);
			Vector2 method1 = (send - pos).normalized;
			Vector2 method2 = (send - ori).normalized;
			// method3 is method1 turned a quarter turn, clockwise in y-up axes when cw is set. At
			// a tangent point method1 is perpendicular to method2, so the squared sum is 0 or 4,
			// and the other root is taken unless the two vectors cancel.
			Vector2 method3 = new Vector2((cw?1:-1) * method1.y, (cw?-1:1) * method1.x);
			if ((method3 + method2).sqrMagnitude < 1) {
				return send;
			} else {
				send.x = (-b - Mathf.Sqrt(b*b - 4*c))/2;
				return send;
			}
		} else if (C == 0) {
			// Example: ori (0,0), r 1, pos (2,0) gives A 1, B 1, C 0, so x is 0.5. With cw set,
			// the root (0.5, 0.866) sums to 4, so (0.5, -0.866) is returned.
			x = A / (2 * B);
			b = -2 * ori.y;
			c = ori.y * ori.y + (x - ori.x) * (x - ori.x) - r * r;
			y = (-b + Mathf.Sqrt(b*b - 4*c))/2;
			send = new Vector2 (x, y);
			Vector2 method1 = (send - pos).normalized;
			Vector2 method2 = (send - ori).normalized;
			Vector2 method3 = new Vector2((cw?1:-1) * method1.y, (cw?-1:1) * method1.x);
			if ((method3 + method2).sqrMagnitude < 1) {
				return send;
			} else {
				send.y = (-b - Mathf.Sqrt(b*b - 4*c))/2;
				return send;
			}
		} else {
			// Writes the line as x = d*y + e and substitutes it into the ori circle, giving a
			// quadratic in y with a = d*d + 1.
			float d = -C / B, e = A / (2 * B);
			a = d * d + 1;
			b = 2 * (d * e - d * ori.x - ori.y);
			c = e * e - 2 * e * ori.x + ori.x * ori.x + ori.y * ori.y - r * r;
			y = (-b + Mathf.Sqrt(b*b - 4*a*c))/(2*a);
			x = y * d + e;
			send = new Vector2 (x, y);
			Vector2 method1 = (send - pos).normalized;
			Vector2 method2 = (send - ori).normalized;
			Vector2 method3 = new Vector2((cw?1:-1) * method1.y, (cw?-1:1) * method1.x);
			if ((method3 + method2).sqrMagnitude < 1) {
				return send;
			} else {
				send.y = (-b - Mathf.Sqrt(b*b - 4*a*c))/(2*a);
				send.x = send.y * d + e;
			}
		}
		return send;
	}

	/// <summary>
	/// Stops e, then waits frame by frame until dm.wm.bossCount drops to zero or below, or until
	/// e's box gains a parent, and then calls e.p.detach(true).
	/// </summary>
	public IEnumerator alsavioEnrage (Enemy e) {
		e.setLinear (Vector2.zero, Vector2.zero);
		while (dm.wm.bossCount > 0 && e.box.parent == null) {
			yield return null;
		}
		e.p.detach (true);
		yield break;
	}

	/// <summary>
	/// Flies e to the world origin at spdOn (moveVars[1]). Until moveVars[0] seconds pass, it then
	/// repeats: wait 2 s, dash at spdCol (moveVars[2]) to an edge point at x ±6 or y ±4.5, pause
	/// 0.5 s, and dash back. It uses global positions, unlike the orbit patterns, and checks the
	/// duration only between dashes.
	/// </summary>
	public IEnumerator collectBoss (Enemy e) {
		float spdOn = e.moveVars [1], spdCol = e.moveVars [2];
		Vector2 epos = e.box.globalPos, from = epos;
		Vector2 left = new Vector2 (-6, 0), top = new Vector2 (0, 4.5f), right = new Vector2 (6, 0), bot = new Vector2 (0, -4.5f);
		float last = (epos - Vector2.zero).sqrMagnitude;
		// Arrival means within 0.1 units (squared 0.01). Growth of more than 0.01 between
		// consecutive position samples counts as overshoot and ends the leg; last is stored before
		// epos refreshes, so each check compares two samples.
		while ((epos-Vector2.zero).sqrMagnitude > 0.01f && last + 0.01f >= (epos - Vector2.zero).sqrMagnitude) {
			e.setLinear ((Vector2.zero - epos).normalized * spdOn, Vector2.zero);
			last = (epos - Vector2.zero).sqrMagnitude;
			epos = e.box.globalPos;
			yield return null;
		}
		e.setLinear (Vector2.zero, Vector2.zero);
		float timer = Time.time;
		while (timer + e.moveVars [0] >= Time.time) {
			// bmove is not a local, so the pick (1 bot, 2 left, 3 top, 4 right) is stored on the
			// instance; Random.Range(1, 5) yields 1 to 4.
			bmove = UnityEngine.Random.Range (1, 5);
			yield return new WaitForSeconds (2f);
			epos = e.box.globalPos;
			if (bmove == 1) {
				epos = e.box.globalPos;
				last = (epos - bot).sqrMagnitude;
				while ((epos-bot).sqrMagnitude > 0.01f && last + 0.01f >= (epos - bot).sqrMagnitude) {
					e.setLinear ((bot - epos).normalized * spdCol, Vector2.zero);
					last = (epos - bot).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
				yield return new WaitForSeconds (0.5f);
				epos = e.box.globalPos;
				last = (epos - Vector2.zero).sqrMagnitude;
				while ((epos-Vector2.zero).sqrMagnitude > 0.01f && last + 0.01f >= (epos - Vector2.zero).sqrMagnitude) {
					e.setLinear ((Vector2.zero - epos).normalized * spdCol, Vector2.zero);
					last = (epos - Vector2.zero).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
			} else if (bmove == 2) {
				epos = e.box.globalPos;
				last = (epos - left).sqrMagnitude;
				while ((epos-left).sqrMagnitude > 0.01f && last + 0.01f >= (epos - left).sqrMagnitude) {
					e.setLinear ((left - epos).normalized * spdCol, Vector2.zero);
					last = (epos - left).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
				yield return new WaitForSeconds (0.5f);
				epos = e.box.globalPos;
				last = (epos - Vector2.zero).sqrMagnitude;
				while ((epos-Vector2.zero).sqrMagnitude > 0.01f && last + 0.01f >= (epos - Vector2.zero).sqrMagnitude) {
					e.setLinear ((Vector2.zero - epos).normalized * spdCol, Vector2.zero);
					last = (epos - Vector2.zero).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
			} else if (bmove == 3) {
				epos = e.box.globalPos;
				last = (epos - top).sqrMagnitude;
				while ((epos-top).sqrMagnitude > 0.01f && last + 0.01f >= (epos - top).sqrMagnitude) {
					e.setLinear ((top - epos).normalized * spdCol, Vector2.zero);
					last = (epos - top).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
				yield return new WaitForSeconds (0.5f);
				epos = e.box.globalPos;
				last = (epos - Vector2.zero).sqrMagnitude;
				while ((epos-Vector2.zero).sqrMagnitude > 0.01f && last + 0.01f >= (epos - Vector2.zero).sqrMagnitude) {
					e.setLinear ((Vector2.zero - epos).normalized * spdCol, Vector2.zero);
					last = (epos - Vector2.zero).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
			} else if (bmove == 4) {
				epos = e.box.globalPos;
				last = (epos - right).sqrMagnitude;
				while ((epos-right).sqrMagnitude > 0.01f && last + 0.01f >= (epos - right).sqrMagnitude) {
					e.setLinear ((right - epos).normalized * spdCol, Vector2.zero);
					last = (epos - right).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
				yield return new WaitForSeconds (0.5f);
				epos = e.box.globalPos;
				last = (epos - Vector2.zero).sqrMagnitude;
				while ((epos-Vector2.zero).sqrMagnitude > 0.01f && last + 0.01f >= (epos - Vector2.zero).sqrMagnitude) {
					e.setLinear ((Vector2.zero - epos).normalized * spdCol, Vector2.zero);
					last = (epos - Vector2.zero).sqrMagnitude;
					epos = e.box.globalPos;
					yield return null;
				}
				e.setLinear (Vector2.zero, Vector2.zero);
			} else {
				Debug.Log ("What?");
			}
			yield return null;
		}
		epos = e.box.globalPos;
		// The coroutine ends one frame later, and this velocity toward the starting point stays in
		// effect.
		e.setLinear ((from - epos).normalized * spdCol, Vector2.zero);
		yield return null;
	}
}
