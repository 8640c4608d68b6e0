/*
 * Moves a player ship and keeps it inside the play area. move turns input into a velocity for the
 * Enemy e, then pushes e.box back so the ship's outermost pixel stays within ±xClamp and ±yClamp.
 * LateUpdate copies that position to the transform. addID, removeID, recalcBounds and rotate keep
 * bounds in step with the pixel grid. incSize and decSize track size and stats, shift moveSpeed
 * and check build achievements by walking neighbouring pixels.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	private DungeonMaster	dm;
	public	Rigidbody2D		rig;
	public	Transform		t;
	/// <summary>
	/// The position is held by e.box, not the transform; movement goes through e.setLinear.
	/// </summary>
	public	Enemy			e;
	public	int				pid;
	public	float			xClamp;
	public	float			yClamp;
	private float			angle;

	public bool				cantMove;
	private bool			slowed;

	public int				pCollected, pDestroyed, maxShipSize;
	private int				curShipSize;
	private int				health;
	private float			moveSpeed;
	private Vector2			vel, force;
	/// <summary>
	/// Values are grid offsets × 0.25, starting from zero in Start, so a lone core has no extent.
	/// </summary>
	public Vector4			bounds; 	//x right positive, y left negative, z up positive, w down negative

	public PlayerTrail		trail;

// Methods ____________________________________________________________________________________________________________________________
										//Start is called once before anything is updated
		private void Start () {			//Fetches DungeonMaster and sets variables
				dm = DungeonMaster.dm;
				t = transform;
				bounds = new Vector4();
				moveSpeed = 5f;
				xClamp = 8.74f;	//13.12 for 16:9. 8.74 for 10:6. 11.24 for 16:10. 8.74 for 4:3. 7.49 for 4:4.
				yClamp = 4.85f;	//7.28 for 16:9. 4.85 for 10:6. 5.62 for 16:10. 5.82 for 4:3. 
				curShipSize = 1;
				maxShipSize = 1;
				// A health set through setHealth before Start is kept; otherwise the ship starts
				// with 1.
				if(health == 0)
						health = 1;
		}

		/// <summary>
		/// Replaces moveSpeed outright, discarding modSpeed changes: size 16 gives 5 − log4(16) =
		/// 3, and size 1 gives 5.
		/// </summary>
		public void caltavel_slowshipforsloth(){//slows ship down when boss is dying of being a sloth
			//slow the player down foever, or at least until boss dies.
			if (cantMove == false)//not in cutscene
				moveSpeed = 5f - Mathf.Log(curShipSize, 4);
		}
		public void caltavel_resetaftersloth(){//speeds ship back up when the boss leaves
			moveSpeed = 5f;
			Debug.Log("boss died movement is 5 :" + moveSpeed);
		}
	
		public void saveStats() {
				DungeonMaster dm = DungeonMaster.dm;
				dm.setPC(pCollected);
				dm.setPD(pDestroyed);
				dm.setLS(maxShipSize);
				dm.setCSS(curShipSize);
				// Death position and killing weapon are read from e.
				dm.setDeathPos(e.box.globalPos);
				dm.setKillWeap(e.shotBy);
		}

		public int getCurSize() {
				return curShipSize;
		}

		public void incSize() {
				pCollected += 1;
				// Speed falls by 0.03 × 1.02^(0.01·size + 1) per pixel, using the size before the
				// increment; at size 1 that is about 0.0306.
				modSpeed(-.03f * Mathf.Pow(1.02f,.01f * curShipSize + 1));
				curShipSize++;
				if(curShipSize > maxShipSize)
						maxShipSize = curShipSize;
				// Face 5 in PlayerTrail's list; setFace wraps out-of-range indices.
				trail.setFace(5);
				if (!dm.wm.tutting)
					CheckBuildAchievements();

		}

		public void decSize() {
				modSpeed(.03f * Mathf.Pow(1.02f,.01f * curShipSize + 1));
				curShipSize--;
				trail.setFace(6);
				if (!dm.wm.tutting)
					Invoke("CheckBuildAchievements", 0.5f);
		}

		public void incDestroyed() {
				pDestroyed++;
				trail.setFace(4);
		}

		/// <summary>
		/// Returns true while health remains; from 1 it drops to 0 and returns false.
		/// </summary>
		public bool decHealth() {
				health--;
				if(health <= 0) {
						return false;
				} else {
						return true;
				}
		}

		public void setHealth(int i) {
				health = i;
		}

		public void slow() {
				slowed = true;
				// Shrinks the hitbox from 0.1 to 0.075 and the trail from 0.2 to 0.15; move also
				// halves speed while slowed.
				e.box.setSize(0.075f);
				trail.trail.startWidth = .15f;
				trail.trail.endWidth = .15f;
				trail.pixT.localScale = Vector3.one * .15f;
		}

		public void unslow() {
				slowed = false;
				e.box.setSize(0.1f);
				trail.trail.startWidth = .2f;
				trail.trail.endWidth = .2f;
				trail.pixT.localScale = Vector3.one * .2f;
		}

		public void stopMoving() {
				// move returns at once while this is set; this class never clears it.
				cantMove = true;
				vel = Vector2.zero;
				e.setLinear(Vector2.zero, Vector2.zero);
				trail.hide();
		}

		/// <summary>
		/// rot counts quarter turns. For 1, (x,y) becomes (y,−x), so up (0,1) becomes right (1,0).
		/// Values outside 0–3 leave v unchanged.
		/// </summary>
		public void cowardMove(Vector2 v, int rot) {
				float vx = v.x, vy = v.y;
				switch(rot) {
						case 0:
							//no change
							break;
						case 1:
								vx = v.y;
								vy = -v.x;
								break;
						case 2:
								vx = -v.x;
								vy = -v.y;
								break;
						case 3:
								vx = -v.y;
								vy = v.x;
								break;
				}
				Vector2 relativeVector = new Vector2(vx,vy);
				move(relativeVector);
		}

		public void addForce(Vector2 f) {
				// Applied once by the next move call and then cleared; a second call before that
				// overwrites rather than adds.
				force = f;
		}

		/// <summary>
		/// Always measures player 0's ship, not necessarily this one.
		/// </summary>
		private void CheckBuildAchievements(){
			if (DungeonMaster.dm.players.Count > 0 &&
					DungeonMaster.dm.players[0]) {
				// Counts the unbroken run of pixels through the core, plus one for the core
				// itself.
				int xLen = CheckBuildWidth(DungeonMaster.dm.players[0].e.p, -1) + 1;
				int yLen = CheckBuildHeight(DungeonMaster.dm.players[0].e.p, -1) + 1;
				int total = DungeonMaster.dm.players[0].getCurSize();
				if (total == 50){
					// Set only on reaching exactly 50 and zeroed below 50; sizes above 50 leave it
					// unchanged.
					DungeonMaster.dm.over50StartTime = Time.time;
				}
				else if (total < 50) {
					DungeonMaster.dm.over50StartTime = 0f;
				}
				if (xLen >= 10 || yLen >= 10)
					DungeonMaster.dm.steam.achieve(80);
				if (xLen >= 20 || yLen >= 20)
					DungeonMaster.dm.steam.achieve(81);
				if (xLen == 3 && yLen == 3 && total == 9)
					DungeonMaster.dm.steam.achieve(82);
				// A product of 7 with 7 pixels means a straight 1×7 or 7×1 line.
				if ((xLen * yLen) == 7 && total == 7)
					DungeonMaster.dm.steam.achieve(83);
				// Arms of 5 sharing the core make 5 + 5 − 1 = 9 pixels, so a total of 9 means a
				// plus shape.
				if (xLen == 5 && yLen == 5 && total == 9)
					DungeonMaster.dm.steam.achieve(84);
			}
		}
		/// <summary>
		/// comeFrom names the slot just used (3 when stepping right, 1 when stepping left), so the
		/// callee never steps back; −1 at the root allows both ways. The run stops at the first
		/// gap.
		/// </summary>
		private int CheckBuildWidth(Pixel source, int comeFrom){
			Pixel[] palOffsets = source.getPals();

			Pixel rightPal = palOffsets[3];
			Pixel leftPal = palOffsets[1];

			int countRight = (rightPal != null && comeFrom != 1) ? 1 + CheckBuildWidth(rightPal, 3) : 0;
			int countLeft = (leftPal != null && comeFrom != 3) ? 1 + CheckBuildWidth(leftPal, 1) : 0;

			return countRight + countLeft;
		}
		private int CheckBuildHeight(Pixel source, int comeFrom){
			Pixel[] palOffsets = source.getPals();

			Pixel upPal = palOffsets[0];
			Pixel downPal = palOffsets[2];

			int countUp = (upPal != null && comeFrom != 2) ? 1 + CheckBuildHeight(upPal, 0) : 0;
			int countDown = (downPal != null && comeFrom != 0) ? 1 + CheckBuildHeight(downPal, 2) : 0;

			return countUp + countDown;
		}

		public void move(Vector2 v) {
				if(cantMove) return;
				// Speed is max(moveSpeed, halved when slowed, 2) × min(|v|, 1). With moveSpeed 5,
				// slowed and a half-tilt stick: max(2.5, 2) × 0.5 = 1.25.
				vel = v.normalized * Mathf.Max(moveSpeed * (slowed ? 0.5f : 1), 2) * Mathf.Min(v.magnitude,1);
				if(force != Vector2.zero) {
						vel += force;
						force = Vector2.zero;
				}
				e.setLinear(vel,Vector2.zero);
				// The ship edge is pos + extent, so the edge lands on the clamp. With xClamp 8.74,
				// bounds.y −0.5 and x −8.5, the edge is −9.0 and gets clamped to −8.74, giving x
				// −8.24.
				if((e.box.globalPos.x + bounds.y <= -xClamp)) {			//lefthit
						Vector3 pos = e.box.globalPos;
						pos.x = Mathf.Clamp(pos.x + bounds.y,-xClamp,xClamp) - bounds.y;
						e.box.globalPos = pos;
				}
				if((e.box.globalPos.x + bounds.x >= xClamp)) {			//righthit
						Vector3 pos = e.box.globalPos;
						pos.x = Mathf.Clamp(pos.x + bounds.x,-xClamp,xClamp) - bounds.x;
						e.box.globalPos = pos;
				}
				if((e.box.globalPos.y + bounds.z >= yClamp)) {			//uphit
						Vector3 pos = e.box.globalPos;
						pos.y = Mathf.Clamp(pos.y + bounds.z,-yClamp,yClamp) - bounds.z;
						e.box.globalPos = pos;
				}
				if((e.box.globalPos.y + bounds.w <= -yClamp)) {			//downhit
						Vector3 pos = e.box.globalPos;
						pos.y = Mathf.Clamp(pos.y + bounds.w,-yClamp,yClamp) - bounds.w;
						e.box.globalPos = pos;
				}
		}

		void LateUpdate () {
				// LateUpdate runs after every Update, so the transform shows the frame's final
				// hitbox position.
				t.position = e.box.globalPos;
		}

		public void modSpeed(float m) {
				moveSpeed += m;
		}

		public float getSpeed() {
				return moveSpeed;
		}

		public Vector2 getSpeedV() {
				return vel;
		}

		private void modPlayerTrail() {
				float mod = Mathf.Max(Mathf.Max(Mathf.Abs(bounds.x), Mathf.Abs(bounds.y)), Mathf.Max(Mathf.Abs(bounds.z), Mathf.Abs(bounds.w)));
				// Uses the largest absolute extent: 1.0 gives a 0.2 + 0.2 = 0.4 s trail.
				trail.trail.time = .2f + 4f * mod * .05f;
		}

		public void rotate(bool cw) {
				e.p.rotate(cw);
				// The bounds are turned in place instead of being recomputed from the rotated
				// grid.
				rotateBounds(cw);
				DungeonMaster.dm.ePool.rotation(cw, e);
				DungeonMaster.dm.rotateSound();
		}

		/// <summary>
		/// Bounds only grow here; each added pixel also counts toward size through incSize.
		/// </summary>
		public void addID(int x, int y) {
				if(x*.25f > bounds.x)
						bounds.x = x*.25f;
				if(x*.25f < bounds.y)
						bounds.y = x*.25f;
				if(y*.25f > bounds.z)
						bounds.z = y*.25f;
				if(y*.25f < bounds.w)
						bounds.w = y*.25f;
				incSize();
				modPlayerTrail();
		}

		public void removeID(int x, int y) {
				// Only a side the removed pixel reached is rescanned with findLim. Directions 1,
				// 3, 0 and 2 are right, left, up and down, as in recalcBounds. Size is not changed
				// here.
				if(x*.25f >= bounds.x)
						bounds.x = e.p.findLim(1)*.25f;
				if(x*.25f <= bounds.y)
						bounds.y = e.p.findLim(3)*.25f;
				if(y*.25f >= bounds.z)
						bounds.z = e.p.findLim(0)*.25f;
				if(y*.25f <= bounds.w)
						bounds.w = e.p.findLim(2)*.25f;
				modPlayerTrail();
		}

		public void recalcBounds() {
				bounds.x = e.p.findLim(1)*.25f;
				bounds.y = e.p.findLim(3)*.25f;
				bounds.z = e.p.findLim(0)*.25f;
				bounds.w = e.p.findLim(2)*.25f;
				modPlayerTrail();
		}

		private void rotateBounds(bool cw) {
				// x is saved first because it is overwritten. Clockwise, right 0.5, left −0.25, up
				// 0.75, down 0 become right 0.75, up 0.25, left 0, down −0.5.
				float temp = bounds.x;
				if(cw) {
						bounds.x = bounds.z;
						bounds.z = -bounds.y;
						bounds.y = bounds.w;
						bounds.w = -temp;
				} else {
						bounds.x = -bounds.w;
						bounds.w = bounds.y;
						bounds.y = -bounds.z;
						bounds.z = temp;
				}
		}
}
