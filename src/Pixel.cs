/*
 * Models each block of a composite body as a cell in a four-sided grid graph. Each Pixel links to
 * up to four neighbours and stores grid coordinates relative to a root cell at (0,0). Its world
 * position is placed at the root's position plus 0.25 per cell. Graph walks (search, rotation,
 * limits, power changes, beats) mark `visited` as they go and rely on clear() afterwards to unmark
 * the same region. Attaching slots a new pixel onto a free side, links it to every occupied
 * neighbouring cell and applies its type's effects; detaching undoes links and effects, sends
 * pieces cut off from the root drifting, and for the type -2 core either hands its role to a cyan
 * pixel or runs the revive or lose flow. The `fated` flag marks pixels already being removed so
 * that recursive cascades stop at them, and static helpers convert sides 0–3 (up, right, down,
 * left) into offsets, angles and colours.
 */
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class Pixel : MonoBehaviour{
	//Pixel info
	public Transform t;
	public Pixel root;
	public Enemy me;
	public Rigidbody2D rig;
	/// <summary>
	/// Type code. reset sets -2, and the -2 branches use the player movement component. 5 is cyan,
	/// 1 shield, 2 and 4 speed, 3 power. 6 and 60–69 react to power changes, and 7–19 explode when
	/// attached to a friendly body.
	/// </summary>
	public int type;
	/// <summary>
	/// Set once a pixel is committed to removal, drifting or exploding. Recursive removals check it
	/// first so that each pixel is processed once even though the neighbour graph has cycles.
	/// </summary>
	public bool fated;
	/// <summary>
	/// Meaningful on the root: onAttach and detach keep it equal to the number of attached type 2
	/// or 4 pixels.
	/// </summary>
	public int speedCount;
	/// <summary>
	/// Meaningful on the root. Going from 0 to 1 powers the whole structure up, and returning to 0
	/// powers it down.
	/// </summary>
	public int powCount;
	public bool boss;
	/// <summary>
	/// IDx and IDy are grid coordinates relative to the root, which sits at (0,0). One unit is 0.25
	/// world units when positions are laid out.
	/// </summary>
	public int IDx;
	public int IDy;
	/// <summary>
	/// Traversal mark. Every recursive walk sets it, and clear() must run afterwards, or the next
	/// walk will skip these pixels.
	/// </summary>
	public bool visited;
	float rot;
	public bool invincible;
	public bool noCollection;
	public bool noPlayerCollection;
	/// <summary>
	/// Time.time of a co-op fake death. Revival and the ripple cue both wait until 3 seconds after
	/// this value.
	/// </summary>
	float deathTime=0f;
	/// <summary>
	/// Neighbours indexed by side: 0 up, 1 right, 2 down, 3 left. The opposite side is always
	/// side+2 wrapped, so a link from A's side s is mirrored on B's side s+2.
	/// </summary>
	Pixel[] pals;

	void Start () {
		// Allocates only when missing, so links made before Start runs are kept.
		if(pals == null)
		{
			pals = new Pixel[4];
		}
		t = transform;
	}
	/// <summary>
	/// Returns the pixel to an unlinked, unrooted, default state before reuse. Every neighbour slot
	/// is nulled, but neighbours are not told, so callers must already have unlinked it.
	/// </summary>
	public void reset(){
		if (pals == null) {
			pals = new Pixel[4];
		}
		IDx = 0;
		IDy = 0;
		visited = false;
		fated = false;
		for (int i = 0; i < 4; ++i) {
			pals[i]=null;
		}
		invincible = false;
		noCollection = false;
		noPlayerCollection = false;
		root = null;
		type = -2;
		speedCount = 0;
		powCount = 0;
		boss = false;
		rot=0;
		mainThreadReset ();
	}
	/// <summary>
	/// Stops running coroutines and removes any PlayerMovement component, so a recycled pixel no
	/// longer acts as a player.
	/// </summary>
	public void mainThreadReset(){
		StopAllCoroutines();
		t.name = "resetPixel";
		if (GetComponent<PlayerMovement> () != null) {
			Destroy(GetComponent<PlayerMovement> ());
		}
	}
	/// <summary>
	/// Gives 2 seconds of invincibility after a revive. It shows a fading box over that time and
	/// zeroes the player's bounds vector.
	/// </summary>
	IEnumerator revive(){
		Debug.Log("Revived!");
		invincible = true;
		Effect e = DungeonMaster.dm.ePool.fadeBox (me.box.globalPos, 1f, 0.75f, -.35f, false, me.box);
		e.scaleIsLinear = true;
		e.setAlpha (.5f, -.2f);
		e.setTimeLim (2);
		me.pm.bounds = new Vector4 (0, 0, 0, 0);
		yield return new WaitForSeconds (2);
		invincible = false;
	}
	IEnumerator deathTimerCoop() {
		// Measures from deathTime, not from when the coroutine started, so a late start still
		// fires the effect 3 seconds after death.
		while (Time.time - deathTime < 3f) {
			yield return null;
		}
		Effect e = DungeonMaster.dm.ePool.fadeBox (me.box.globalPos, 1f, 0.1f, 0.9f, false, me.box);
		e.scaleIsLinear = true;
		e.setAlpha (.5f, -.45f);
	}
	public void reviveIfDead() {
		if (me.pm == null) return;
		// Revives only in co-op, only while the player is frozen, and only after the 3-second wait
		// has passed.
		if (!DungeonMaster.dm.coop || !me.pm.cantMove || Time.time - deathTime < 3f) return;
		me.pm.cantMove = false;
		me.pm.trail.show ();
		StartCoroutine (revive ());

	}
	public float getRotation(){
		return rot;
	}
	public Pixel getNeighbor(int i){
		if (pals == null) return null;
		// Wraps any index into 0–3, so -1 means side 3.
		i=inRange(i);
		return pals[i];
	}
	public void setNeighbor(int i, Pixel p){
		i=inRange(i);
		pals[i]=p;
	}
	/// <summary>
	/// Unlike getNeighbor, the side is not wrapped and must already be 0–3.
	/// </summary>
	public bool blocked(int side){
		if (pals == null) {
			pals = new Pixel[4];
		}
		return (pals [side]!=null);
	}
	public bool hasRoom(){
		if (pals == null) {
			pals = new Pixel[4];
		}
		for (int i = 0; i < 4; ++i) {
			if(pals[i]==null){
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Counts the occupied cells next to the origin, that is around the root, not around this
	/// pixel. Each check is a full search from the root, so a root with only its right and up cells
	/// filled gives 2.
	/// </summary>
	public int getmyPals(){
		int i=0;
		if(getPixelAtID(1,0)!=null){
			++i;
		}
		if(getPixelAtID(0,1)!=null){
			++i;
		}
		if(getPixelAtID(0,-1)!=null){
			++i;
		}
		if(getPixelAtID(-1,0)!=null){
			++i;
		}
		return i;
	}
	public Pixel[] getPals(){
		return pals;
	}
	/// <summary>
	/// Returns the four pixels around cell (x,y) in side order, each found by its own
	/// whole-structure search from the root. Empty cells give null.
	/// </summary>
	public Pixel[] getPalsOf(int x, int y){
		Pixel [] rtn = new Pixel[4];
		for(int i = 0; i < 4; ++i){
			rtn[i]=getPixelAtID(x+xDif(i), y+yDif(i));
		}
		return rtn;
	}
	/// <summary>
	/// Sets the root of every reachable pixel to r and subtracts (x,y) from each one's coordinates,
	/// re-parenting boxes to the new root. The root==r check both skips redundant work and ends the
	/// recursion, because each pixel is marked with r before its neighbours are visited.
	/// </summary>
	public void changeRoot(Pixel r, int x, int y){
		if (root == r) return;
		root = r;
		IDx-=x;
		IDy-=y;
		if (this != r) {
			me.box.setParent (r.me.box);}
		else {
			me.box.remParent();
		}
		for (int i = 0; i < 4; ++i) {
			if(pals[i]!=null){
				pals[i].changeRoot(r, x, y);
			}
		}
	}
	public Pixel getPixelOfType(int t){
		// Needs a non-null root. The search starts at the root and tries neighbours in the order
		// up, right, left, down.
		Pixel rtn = root.searchForT (t);
		root.clear ();
		return rtn;
	}
	public Pixel getPixelAtID(int x, int y){
		if (root == null) {
			return null;
		}
		Pixel rtn = root.searchFor (x, y);
		root.clear ();
		return rtn;
	}
	/// <summary>
	/// The root always occupies ID (0,0), so finding that cell from here proves a path back to the
	/// root.
	/// </summary>
	public bool attachedToRoot(){
		Pixel p = searchFor (0, 0);
		clear ();
		return (p != null);
	}
	/// <summary>
	/// Returns the structure's extreme coordinate toward side i: max IDy for 0, max IDx for 1, min
	/// IDy for 2, min IDx for 3. Because it starts from 0, pixels at x of 0..3 give 3 for side 1
	/// and 0 for side 3.
	/// </summary>
	public int findLim(int i){
		int lim = 0;
		lim = limHelper (lim, i);
		clear ();
		return lim;
	}
	int limHelper(int lim, int dir){
		visited = true;
		if (dir == 0)
			lim = Mathf.Max (lim, IDy);
		else if (dir == 1)
			lim = Mathf.Max (lim, IDx);
		else if (dir == 2)
			lim = Mathf.Min (lim, IDy);
		else if (dir == 3)
			lim = Mathf.Min (lim, IDx);
		for (int i = 0; i < 4; ++i) {
			if (pals [i] != null && !pals [i].visited) {
				lim = pals [i].limHelper (lim, dir);
			}
		}
		return lim;
	}
	/// <summary>
	/// Only recurses into neighbours still marked, so it unmarks exactly the connected region a
	/// walk marked and stops at unmarked pixels.
	/// </summary>
	public void clear(){
		visited = false;
		for (int i = 0; i < 4; ++i) {
			if(pals[i]!=null && pals[i].visited){
				pals[i].clear();
			}
		}
	}
	public Pixel launchSearch(int x, int y){
		Pixel rtn = searchFor (x, y);
		clear ();
		return rtn;
	}
	/// <summary>
	/// Depth-first search for cell (x,y) that tries neighbours pointing toward the target first.
	/// For this at (0,0) and target (3,1), the difference is (-3,-1), so the order is right, up,
	/// down, left.
	/// </summary>
	public Pixel searchFor(int x, int y){
		if (IDx == x && IDy == y) {
			return this;
		}
		int [] dirOrder;
		// Vector from the target to this pixel. A negative x component means the target lies to
		// the right.
		Vector2 dir = new Vector2 (IDx - x, IDy - y);
		if (Mathf.Abs (dir.x) > Mathf.Abs (dir.y)) {
			if (dir.x < 0) {
				if(dir.y<0){
					dirOrder = new int[]{1, 0, 2, 3};
				}else{
					dirOrder = new int[]{1, 2, 0, 3};
				}
			} else {
				if(dir.y<0){
					dirOrder = new int[]{3, 0, 2, 1};
				}else{
					dirOrder = new int[]{3, 2, 0, 1};
				}
			}
		} else {
			if (dir.x < 0) {
				if(dir.y<0){
					dirOrder = new int[]{0, 1, 3, 2};
				}else{
					dirOrder = new int[]{2, 1, 3, 0};
				}
			} else {
				if(dir.y<0){
					dirOrder = new int[]{0, 3, 1, 2};
				}else{
					dirOrder = new int[]{2, 3, 1, 0};
				}
			}
		}
		Pixel closestSoFar = null;
		visited = true;
		// The first branch that returns a pixel ends the loop. A null result from a branch is
		// replaced by the next branch's result.
		for (int i = 0; i < 4; ++i) {
			if(pals[dirOrder[i]]!=null){
				if(pals[dirOrder[i]].IDx==x && pals[dirOrder[i]].IDy==y){
					return pals[dirOrder[i]];
				}else if (!pals[dirOrder[i]].visited){
					closestSoFar = pals[dirOrder[i]].searchFor(x, y);
				}
			} else if (IDx + xDif (i) == x && IDy + yDif (i) == y) {
				return null;
			}
			if(closestSoFar!=null){
				break;
			}
		}
		return closestSoFar;
	}
	/// <summary>
	/// Depth-first search for the first pixel of type t, trying up, right, left, down. Callers must
	/// clear() afterwards.
	/// </summary>
	public Pixel searchForT(int t){
		if (type==t) {
			return this;
		}
		int [] dirOrder = {0,1,3,2};
		Pixel closestSoFar = null;
		visited = true;
		for (int i = 0; i < 4; ++i) {
			if(pals[dirOrder[i]]!=null){
				if(pals[dirOrder[i]].type==t){
					return pals[dirOrder[i]];
				}else if (!pals[dirOrder[i]].visited){
					closestSoFar = pals[dirOrder[i]].searchForT(t);
				}
			}
			if(closestSoFar!=null){
				return closestSoFar;
			}
		}
		return closestSoFar;
	}
	/// <summary>
	/// Turns the whole connected structure 90 degrees. rot counts down by 90 for clockwise and is
	/// kept in 0–360.
	/// </summary>
	public void rotate(bool cw){
		rotationHelper (cw);
		rot = fixAng (rot + (cw ? -90 : 90));
		clear ();
	}
	public void rotationHelper(bool cw){
		visited = true;
		if (root == null) {
			return;
		}
		// Rotates the neighbour slots. Clockwise, the result is new up = old left, new right = old
		// up, new down = old right and new left = old down.
		Pixel temp = pals [0];
		int dir = (cw ? 1 : -1);
		for (int i = 0; i < 3; ++i) {
			int curInd = inRange(-dir*i);
			int nextInd = inRange(-dir*(i+1));
			pals [curInd] = pals [nextInd];
		}
		pals [inRange(dir)] = temp;
		// Rotates the grid coordinates about the root. Clockwise, (x,y) becomes (y,-x), so a pixel
		// at (1,0) on the right moves to (0,-1) below.
		int tempy = IDy;
		if (cw) {
			IDy = -IDx;
			IDx = tempy;
		} else {
			IDy = IDx;
			IDx = -tempy;
		}
		me.rotateWeapons (cw ? -90 : 90);
		for (int i = 0; i < 4; ++i) {
			if(pals[i]!=null && !pals[i].visited){
				pals[i].rotationHelper(cw);
			}
		}
		// The world position is rebuilt from the root's position and the new coordinates, not
		// turned in world space.
		Vector3 trueDif = root.me.box.globalPos+new Vector3(0.25f*IDx, 0.25f*IDy);
		me.box.globalPos=trueDif;
	}
	IEnumerator visibleIn(float off, float on){
		yield return new WaitForSeconds(off);
		yield return new WaitForSeconds(on);
	}
	public Pixel cornerNeighbor(int side, int dir){
		Pixel p = getNeighbor(side);
		if (p != null) {
			return p.getNeighbor(dir);
		}
		return null;
	}
	/// <summary>
	/// Places pixel p onto this structure on the side facing it. When that side is full, the
	/// request is handed on to the neighbour there, with calls counting hops up to a limit of 5.
	/// </summary>
	public void attach(Pixel p, int calls){
		if (calls == 5 || root == null) {
			return;
		}
		if (fated) {
			return;
		}
		if (p.me.model && calls == 0) {
			Debug.Log("collected a model pix?");
		}
		int mySide;
		int secondSide;
		// Chooses the horizontal side toward p first and the vertical side as the fallback, then
		// swaps them when the vertical gap is larger. For dif=(0.1,0.3), mySide becomes 0 and
		// secondSide 1.
		Vector2 dif = p.me.box.globalPos - me.box.globalPos;
		if (dif.x > 0) {
			mySide = 1;
			if (dif.y > 0) {
				secondSide = 0;
			} else {
				secondSide = 2;
			}
		} else {
			mySide = 3;
			if (dif.y > 0) {
				secondSide = 0;
			} else {
				secondSide = 2;
			}
		}
		if (Mathf.Abs(dif.y)>Mathf.Abs(dif.x)) {
			int temp = mySide;
			mySide = secondSide;
			secondSide = temp;
		}
		// A pixel next to the root along the chosen axis hands the request back to the root when
		// the root's matching side is free. This keeps new pixels packed against the root.
		if (root != this && Mathf.Abs (IDx) < 2 && Mathf.Abs (IDy) < 2) {
			if (IDx == 0 && (mySide == 1 || mySide == 3)) {
				if (root.getNeighbor (mySide) == null) {
					root.attach (p, calls + 1);
					return;
				}
			} else if (IDy == 0) {
				if (mySide == 0 || mySide == 2) {
					if (root.getNeighbor (mySide) == null) {
						root.attach (p, calls + 1);
						return;
					}
				}
			}
		}
		// Only the ID and root are set here. The actual links come from the softAttach calls with
		// every occupied cell around the new position, so a pixel can join several neighbours at
		// once.
		if (pals [mySide] == null) {
			p.IDx = IDx + xDif (mySide);
			p.IDy = IDy + yDif (mySide);
			p.root = root;
			Pixel[] pls = getPalsOf (p.IDx, p.IDy);
			for (int i = 0; i < 4; ++i) {
				p.pals [i] = pls [i];
				if (pls [i] != null) {
					// Neighbour pls[i] sits on p's side i, so p sits on that neighbour's side i+2.
					pls [i].softAttach (p, i + 2, true);
				}
			}
			Vector3 trueDif = root.me.box.globalPos+new Vector3(0.25f*p.IDx, 0.25f*p.IDy);
			p.me.box.globalPos=trueDif;
			p.me.box.setParent (root.me.box);
			if (me.friend) {
				p.me.setFriendly();
			}
			p.onAttach ();
		} else if (pals [secondSide] == null) {
			p.IDx = IDx + xDif (secondSide);
			p.IDy = IDy + yDif (secondSide);
			p.root = root;
			Pixel[] pls = getPalsOf (p.IDx, p.IDy);
			for (int i =0; i < 4; ++i) {
				p.pals [i] = pls [i];
				if (pls [i] != null) {
					pls [i].softAttach (p, i + 2, true);
				}
			}
			Vector3 trueDif = root.me.box.globalPos+new Vector3(0.25f*p.IDx, 0.25f*p.IDy);
			p.me.box.globalPos=trueDif;
			p.me.box.setParent (root.me.box);
			if (me.friend) {
				p.me.setFriendly();
			}
			p.onAttach ();
		} else {
			pals[mySide].attach (p, calls + 1);
		}
	}
	/// <summary>
	/// Like attach, but targets an exact side and does nothing when that side is occupied.
	/// </summary>
	public void attachToSide(int s, Pixel p, bool anim){
		s=inRange(s);
		if (pals [s] == null) {
			p.IDx = IDx + xDif (s);
			p.IDy = IDy + yDif (s);
			p.root = root;
			Pixel[] pls = getPalsOf (p.IDx, p.IDy);
			for (int i = 0; i < 4; ++i) {
				p.pals [i] = pls [i];
				if (pls [i] != null) {
					pls [i].softAttach (p, i + 2, anim);
				}
			}
			p.me.box.globalPos=root.me.box.globalPos+new Vector3(0.25f*p.IDx, 0.25f*p.IDy);
			p.me.box.setParent (root.me.box);
			if (me.friend) {
				p.me.setFriendly();
			}
			p.onAttach ();
		}
	}
	/// <summary>
	/// Links p on this pixel's side and mirrors the link on p's opposite side. An existing link
	/// there is only logged and then overwritten.
	/// </summary>
	public void softAttach(Pixel p, int side, bool anim){
		side=inRange(side);
		if(pals[side]!=null){
			Debug.Log(pals[side].GetInstanceID()+" is already attached!");
			display();
		}
		pals [side] = p;
		p.setNeighbor (side + 2, this);
		// A pixel that responds to power joins an already powered structure in the powered state.
		if (root != null && root.powCount>0) {
			if (p.type == 6 || p.type/10 == 6) {
				p.me.powerUp();
			}
		}
		if(root!=null && anim){
			if(p.type==5){
				DungeonMaster.dm.ePool.shing(p.me.box.globalPos);
				DungeonMaster.dm.collectCyanSound();
			}else{
				DungeonMaster.dm.ePool.attach(me, getDir(side), pixelColor (p.type, me.friend), pixelColor (type, me.friend));
			}
		}
	}
	/// <summary>
	/// Applies the attached pixel's type effects, counted on the root, and the checks that run
	/// while it is friendly. detach undoes the counted effects.
	/// </summary>
	public void onAttach(){
		me.move = false;
		me.StopAllCoroutines ();
		fated=false;
		switch (type) {
		case 1: //Shield
			if(me.friend) DungeonMaster.dm.steam.setShieldPix(1);
			break;
		case 2: //Speed
		case 4:
			modRootSpeed(0.6f);
			if(me.friend) DungeonMaster.dm.steam.setSpeedPix(1);
			if(root!=null) root.speedCount++;
			break;
		case 3: //+Pow
			if(root!=null) {
				root.powCount++;
				// Only the first power pixel triggers a structure-wide powerUp. Later ones just
				// raise the count.
				if(root.powCount==1) root.powerUp();
			}
			break;
		default:
			break;
		}
		// Registers the new cell's coordinates with the root's player movement component, which
		// uses them for its size and bounds.
		if (me.friend && root != null && root.me.pm != null) {
			root.me.pm.addID(IDx, IDy);
		}
		if (boss && me.friend) {
			DungeonMaster.dm.wm.bossDeath(false);
			boss = false;
		}
		if (me.friend) {
			DungeonMaster dm = DungeonMaster.dm;
			if (me.weapT == 107 && dm.curWave == 150) {
				dm.steam.achieve (91);
			}
			if (me.weapT == 300 && dm.curWave == 320) {
				dm.steam.achieve (107);
			}
			if (me.weapT == 403) {
				dm.steam.achieve (89);
			}
			if (me.weapT == 410) {
				dm.steam.achieve (90);
			}
			if (me.weapT == 428 || me.weapT == 427) {
				dm.steam.achieve (93);
			}
			if ((me.weapT == 10 || me.weapT == 11 || me.weapT == 5 || me.weapT == 119) && me.fireRate < 10000) {
				dm.steam.achieve (92);
			} else {
				for (int i = 0; i < 5; ++i) {
					if (me.weapons [i] == null || me.weapons [i].modelBullet == null) {
						continue;
					}
					if (me.weapons [i].modelBullet.getRadius () > 0.05f) {
						dm.steam.achieve (106);
					}
				}
			}
		}
		// Types 7–19 turn hostile and blow up on a friendly body. Radius 1 from its own cell
		// detonates it at once and its four direct neighbours after 0.1 seconds.
		if(type>6 && type<20 && me.friend){
			me.setUnfriendly();
			explode (.1f, IDx, IDy, 1);
		}
	}
	/// <summary>
	/// Only an unlinked type 5 pixel counts as collectible.
	/// </summary>
	public bool collectibleCyan(){
		if (type != 5) {
			return false;
		}
		for (int i = 0; i < 4; ++i) {
			if (pals [i] != null) {
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Unlinks this pixel from all neighbours. If it was the root, every neighbour's connected part
	/// is despawned; otherwise only parts that lost their path to the root are.
	/// </summary>
	public void despawnDetach(){
		if (fated) return;
		if (pals == null) return;
		if(me.friend){
			Debug.Log("Friendly Pixel despawning! Whyyyy? Root: "+root.name);
			for(int i = 0; i < 4; ++i){
				if(pals[i]!=null){
					Debug.Log(pals[i].name+" "+pals[i].me.friend);
				}
			}
		}else if(type==5){
			Debug.Log("Cyan despawnin'");
		}
		for (int i = 0; i < 4; ++i) {
			if (pals [i] != null) {
				if(!me.friend && pals[i].me.friend){
					Debug.Log ("Mixed friends connection!");
				}
				pals [i].setNeighbor (i - 2, null);
			}
		}
		if (root == this) {
			for (int i = 0; i < 4; ++i) {
				if (pals [i] != null) {
					pals [i].rollingDespawn ();
				}
			}
		} else {
			for (int i = 0; i < 4; ++i) {
				if (pals [i] != null && !pals [i].attachedToRoot ()) {
					pals [i].rollingDespawn ();
				}
			}
		}
	}
	/// <summary>
	/// fated is set before recursing, so cycles in the grid end at pixels already handled. Links
	/// are cut first so neighbours don't walk back through this one.
	/// </summary>
	public void rollingDespawn(){
		if (fated || !me.gameObject.activeSelf) return;
		fated = true;
		for(int i = 0; i < 4; ++i){
			if (pals [i] != null) {
				pals [i].setNeighbor (i - 2, null);
			}
		}
		for (int i = 0; i < 4; ++i) {
			if (pals [i] != null) {
				pals [i].rollingDespawn ();
			}
		}
		me.egod.poolEnemy (me);
	}
	/// <summary>
	/// Removes this pixel from its structure. die chooses between destruction and a plain release,
	/// and the method handles cyan, boss, core and counter side effects.
	/// </summary>
	public void detach(bool die){
		if (type == -2 && DungeonMaster.dm.invuln) {
			return;
		}
		if (die)
        {
            if (pals[0] != null && pals[1] != null && pals[2] != null && pals[3] != null)
            {
                Debug.LogError("Killed despite having 4 pals. Who killed me??");
            }
        }
		// A hostile cyan root left with at most one neighbour is released as well.
		if (root && type != 5 && root.type == 5 && root.getmyPals () <= 1 && !root.me.friend) {
			root.detach (false);
		}
		if (type == 5 && !me.friend) {
			// A cyan pixel that is already homing ignores further detaches.
			if(me.cyanHoming()){
				return;
			}
			if(boss && !collectibleCyan()){
				if(DungeonMaster.dm.inRush && !DungeonMaster.dm.bossKilledYet){
					DungeonMaster.dm.wm.bossesCleared++;
					DungeonMaster.dm.bossKilledYet = true;
                    DungeonMaster.dm.wm.bossClearTime = DungeonMaster.dm.getGameTime();
					DungeonMaster.dm.steam.setBossDef (1, 7);
				}
				else if(!DungeonMaster.dm.inRush && !DungeonMaster.dm.inColosseum){
					DungeonMaster.dm.steam.setBossDef(1, DungeonMaster.dm.difficulty);
				}
				if(me.chargeSound != 0){
					DungeonMaster.dm.playBossSound(me.chargeSound);
					DungeonMaster.dm.stopAmbiance();
				}
				DungeonMaster.dm.menu.StartCoroutine(DungeonMaster.dm.SlomoBossKill(2));
				DungeonMaster.dm.ePool.playerBoom(me.box.globalPos, Random.Range(0,360), false);

                if(!G_Waves.isMimic)
				    DungeonMaster.dm.egod.HaltFire();
                if (!G_Waves.isMimic)
                    DungeonMaster.dm.wm.pix.StopAllCoroutines ();
				DungeonMaster.dm.egod.DropBossLeader(me);
				G_Waves.isCoward = false;
				if(DungeonMaster.dm.inColosseum){
					DungeonMaster.dm.wm.bossCount--;
					if(DungeonMaster.dm.wm.bossCount<=0){
						DungeonMaster.dm.WinColosseum ();
					}
				}else if(DungeonMaster.dm.inRush && DungeonMaster.dm.wm.bossesCleared == DungeonMaster.dm.wm.TotalBosses()){
					DungeonMaster.dm.WinRush ();
				}
				if (!G_Waves.isMimic)
				    DungeonMaster.dm.StartCoroutine (DungeonMaster.dm.bgod.ClearIn (.4f, true));
				DungeonMaster.dm.wm.bossDeathIn (10f, false);
			}
			// The released cyan pixel is switched to homing behaviour from rest.
			me.setBehavior(new EnemyBehavior(Enemy.cyanHome));
			me.setLinear(Vector2.zero, Vector2.zero);
			me.activate ();
		}
		// A friendly pixel shrinks the player's recorded size. Otherwise a hostile pixel's death
		// credits the player given by pID in co-op, or player 0 in single play.
		if(me.friend && root != null && root.me.pm!=null){
			root.me.pm.decSize();
		}else if(die && !me.friend){
			if (DungeonMaster.dm.isPlaying() && DungeonMaster.dm.playerExists()) {
				if(DungeonMaster.dm.coop){
					if (me.pID >= 0 && me.pID < DungeonMaster.dm.players.Count && DungeonMaster.dm.players [me.pID] != null) {
						DungeonMaster.dm.players [me.pID].incDestroyed ();
					}
				}else{
					DungeonMaster.dm.players [0].incDestroyed ();
				}
			}
		}
		if(type==1 && root && root.type==-2){
			DungeonMaster.dm.steam.setShieldPix(-1);
		}


		// Reverses onAttach's speed and power bookkeeping on the root.
		if(type==2 || type==4){
			modRootSpeed(-0.6f);
			if(root!=null){
				if(root.type==-2){
					DungeonMaster.dm.steam.setSpeedPix(-1);
				}
				root.speedCount--;
			}
		}else if(type==3 && root!=null){
			root.powCount--;
			if(root.powCount==0){
				root.powerDown();
			}
		}
		if (die) {
			if(type==4 || type==7){
				me.jibaku();
			}
		}
		if (die) {
			fated = true;
		}
		// Losing the type -2 core while not in a menu: a type 5 pixel in the structure takes the
		// hit in its place. Without one, the player loses health.
		if (type == -2 && !DungeonMaster.dm.menuing) {
			Pixel newroot = getPixelOfType(5);
			Effect e = DungeonMaster.dm.ePool.fadeBox (me.box.globalPos, 1f, 0.75f, -.35f, false, me.box);
			e.scaleIsLinear = true;
			e.setAlpha (.5f, -.2f);
			e.setTimeLim (2);
			if (newroot == null) {
				// The branch for false is taken when decHealth returns false, and it leads to
				// co-op fake death or game over. When it returns true, the core drops its
				// neighbours and revives.
				if (!me.pm.decHealth ()) {
					// In co-op with the other player alive, the core drops its neighbours, fakes
					// death at 1 health and waits for reviveIfDead.
					if (DungeonMaster.dm.coop && DungeonMaster.dm.otherPlayerIsAlive(me.pm.pid)) {
						me.pm.stopMoving ();
						invincible = true;
						deathTime = Time.time;
						for (int i = 0; i < 4; ++i) {
							if (pals [i] != null) {
								pals [i].setNeighbor (i - 2, null);
								pals [i].drift (me.box.globalPos);
								pals [i] = null;
							}
						}
						StartCoroutine (deathTimerCoop ());
						me.fakeDie ();
						fated = false;
						me.health = 1;
						me.pm.setHealth (1);
						return;
					} else {
						if (DungeonMaster.dm.tutText.activeSelf) {
							DungeonMaster.dm.tutText.SetActive (false);
						}
						me.pm.trail.hide ();
						me.pm.saveStats ();
						Transform loseEffTra = me.pm.trail.t;
						Destroy (me.pm);
						loseEffTra.parent = null;
						loseEffTra.position = Vector2.zero;
						Time.timeScale = 1f;
						Time.fixedDeltaTime = DungeonMaster.dm.tfDt;
                        if(DungeonMaster.dm.curWave == 169) {
                            if (GameObject.Find("lbIcon"))
                                Destroy(GameObject.Find("lbIcon"));
                            if (GameObject.Find("rbIcon"))
                                Destroy(GameObject.Find("rbIcon"));
                        }
						if (!DungeonMaster.dm.wm.tutting) {
							DungeonMaster.dm.incTotalDeaths ();
						}
						DungeonMaster.dm.endGame (true);
					}
				} else {
					for (int i = 0; i < 4; ++i) {
						if (pals [i] != null) {
							pals [i].setNeighbor (i - 2, null);
							pals [i].drift (me.box.globalPos);
							pals [i] = null;
						}
					}
					StartCoroutine (revive ());
					me.fakeDie ();
					fated = false;
					me.health = 1;
					return;
				}
			} else {
				// Swaps the core and the cyan pixel: their positions, neighbour arrays and grid
				// coordinates, relinking neighbours to each.
				Vector3 hBase = newroot.me.box.globalPos;
				int X = newroot.IDx; int Y = newroot.IDy;
				Pixel[] p = newroot.pals;
				DungeonMaster.dm.ePool.transferSoul (me, hBase - me.box.globalPos);
				for (int i = 0; i < 4; ++i) {
					if (pals [i] != null) {
						pals [i].setNeighbor (i + 2, newroot);
					}
				}
				newroot.IDx = 0;
				newroot.IDy = 0;
				newroot.pals = pals;
				newroot.me.box.globalPos = me.box.globalPos;
				IDx = X;
				IDy = Y;
				pals = p;
				me.box.globalPos = hBase;
				for (int i = 0; i < 4; ++i) {
					if (pals [i] != null) {
						pals [i].setNeighbor (i + 2, this);
					}
				}
				// The first call is needed because changeRoot returns early when the root is
				// already this. The second subtracts (X,Y) from every ID. With the cyan at (1,0),
				// the core ends at (0,0) and the cyan at (-1,0).
				changeRoot (newroot, 0, 0);
				changeRoot (this, X, Y);
				fated = false;
				DungeonMaster.dm.ePool.shing(me.box.globalPos);
				Debug.Log(""+root.name+" "+me.box.globalPos);
				// The cyan pixel, now in the core's old place, is the one that actually detaches.
				newroot.detach(die);
				return;
			}
		}
		// On death, only neighbours no longer reachable from the root drift away. On release,
		// every neighbour drifts, pushed away from the root or from player 0.
		for(int i = 0; i < 4; ++i){
			if(pals[i]!=null){
				pals[i].setNeighbor(i-2, null);
				if(die && !pals[i].fated && !pals[i].attachedToRoot()){
					if(root!=null){
						pals[i].drift(root.me.box.globalPos);
					}else{
						pals[i].drift(me.box.globalPos);
					}
				}else if(!die){
					if(root!=null){
						pals[i].drift(root.me.box.globalPos);
					}else{
						pals[i].drift(me.egod.dm.players[0].t.position);
					}
				}
				if(type==3){
					pals[i].me.powerDown();
				}
				pals[i]=null;
			}
		}
		// Recomputes the player's bounds after a friendly piece is destroyed.
		if (die && me.friend && root != null && root.me.pm != null) {
			root.me.pm.recalcBounds();
		}
		// A detached cyan pixel becomes its own root so that others can attach to it.
		root = null;
		if (type == 5) {
			root = this;
		}
		if(type!=5){
			me.move = true;
		}
		if (me.powered) {
			me.powerDown ();
		}
		if (die) {
			if (type != 5 || me.friend){
				fated = true;
				me.die ();
			}
		}else if(!fated){
			Debug.Log(""+"WHAT "+fated);
		}
	}
	/// <summary>
	/// fated is set before detach(false), so the detach and its drifting neighbours don't re-enter
	/// this pixel. Speed is distance×1.2+4.8 away from origin, so 1 unit away gives 6, decelerating
	/// at 3.5.
	/// </summary>
	public void drift(Vector3 origin){
		if (fated) {
			return;
		}
		fated = true;
		detach (false);
		Vector2 dif = me.box.globalPos - origin;
		Vector2 dir = dif.normalized;
		me.deccel = true;
		me.sqMinSpeed = 1;
		me.setLinear (dir * (dif.magnitude*1.2f+4.8f), -dir*3.5f);
		me.StartCoroutine (TempFirePause (me));
		t.parent = null;
		me.box.remParent ();
		me.setUnfriendly ();
	}
	/// <summary>
	/// Stores each weapon's fire rate, using -1 for an empty slot. It sets all to 451 for one
	/// second, then restores each one and restarts its firing.
	/// </summary>
	public IEnumerator TempFirePause(Enemy e){
		float [] tFR = new float[]{-1, -1, -1, -1, -1};
		for (int i = 0; i < 5; ++i) {
			if(e.weapons[i]){
				tFR [i] = e.weapons [i].fireRate;
			}
		}
		e.setFireRateAll (451);
		yield return new WaitForSeconds (1);
		for (int i = 0; i < 5; ++i) {
			if (tFR[i]>-1) {
				e.weapons[i].fireRate = tFR[i];
				e.weapons[i].StopAllCoroutines();
				e.weapons[i].invokeFire();
			}
		}
	}
	/// <summary>
	/// Friendly pixels change the player's speed by f. Non-player roots only apply positive
	/// changes.
	/// </summary>
	public void modRootSpeed(float f){
		if (me.friend && root.me.pm != null) {
			root.me.pm.modSpeed(f);
		} else if (root != null) {
			if(f>0)
				root.me.modV(f);
		}
	}
	/// <summary>
	/// Debug drawing of the graph as effects, followed by clear().
	/// </summary>
	public void display(){
		displayHelper (0);
		clear ();
	}
	public void displayHelper(float xoff){
		if (visited) {
			return;
		}
		// Placed near the top left of the screen, lower by twice dispY up to 10, with 0.25 per
		// cell. The root and fated pixels get different textures.
		Vector3 trueBase = new Vector3 (-7+xoff+0.25f*IDx, 4-Mathf.Min (2*DungeonMaster.dm.dispY, 10)+0.25f*IDy);
		Effect e = me.egod.dm.ePool.getEffect (trueBase);
		e.name="displayEff";
		e.setTimeLim (120);
		e.setTex (MaterialManager.mm.getUV (1, true));
		if (root == this) {
			e.setTex(new Vector2(0, 0));
		}
		if (fated) {
			e.setTex(MaterialManager.mm.getUV (2, false));
		}
		e.setSize (new Vector2 (0.08f, 0.08f));
		e.setAlpha (1);
		visited = true;
		for (int i = 0; i < 4; ++i) {
			if (pals [i] != null) {
				e = me.egod.dm.ePool.getEffect (trueBase+new Vector3(xDif(i)*0.1f, yDif(i)*0.1f));
				e.setTimeLim (120);
				e.setTex (MaterialManager.mm.getUV (2, true));
				e.setSize (new Vector2 (0.03f, 0.03f));
				e.setAlpha (1);
				if (!pals [i].visited) {
					e = me.egod.dm.ePool.getEffect (trueBase+new Vector3(xDif(i)*0.08f, yDif(i)*0.08f));
					e.setTimeLim (120);
					e.setTex (MaterialManager.mm.getUV (3, true));
					e.setSize (new Vector2 (0.03f+Mathf.Abs(xDif(inRange(i+1))*0.05f), 0.03f+Mathf.Abs(yDif(inRange(i+1))*0.05f)));
					e.setAlpha (1);
					pals [i].displayHelper (xoff);
				}
			}
		}
	}
	/// <summary>
	/// Draws every child transform that has a Pixel, recursively, offset 2 units right. It doesn't
	/// clear visited.
	/// </summary>
	public void dispChildren(){
		for (int i = t.childCount - 1; i >= 0; --i) {
			Pixel child = t.GetChild (i).GetComponent<Pixel> ();
			if (child != null) {
				child.displayHelper (2);
				child.dispChildren ();
			}
		}
	}
	/// <summary>
	/// Spreads to neighbours while the Manhattan distance from the origin is below radius. Each
	/// pixel detaches with death after lag×distance seconds.
	/// </summary>
	public void explode(float lag, int originx, int originy, int radius){
		if (fated) {
			return;
		}
		fated = true;
		int dist = Mathf.Abs (IDx - originx)+Mathf.Abs(IDy-originy);
		if (dist < radius) {
			for(int i=0; i<4; ++i){
				if (pals [i] != null && !pals [i].fated) {
					pals [i].explode (lag, originx, originy, radius);
				}
			}
		}
		StartCoroutine (explodeIn (lag * dist));
	}
	public IEnumerator explodeIn(float lag){
		float time = Time.time;
		while (Time.time-time < lag) {
			yield return null;
		}
		detach (true);
	}
	/// <summary>
	/// Spreads a beat across the structure. It leaves visited set, so the caller must run clear().
	/// </summary>
	public void beat(int beatType){
		if (visited) {
			return;
		}
		visited = true;
		if (type == -2) {
			StartCoroutine (heartPulse());
			if(beatType==1 || beatType==3){
				if(DungeonMaster.dm.coop && me.pm.cantMove && Time.time - deathTime>=3f){
					DungeonMaster.dm.ePool.ripple (me.box.globalPos, 20f, .02f, .05f, .2f);
				}
			}
		}else{
			switch (beatType) {
			case 0:
				StartCoroutine(heartPulse());
				break;
			case 1:
				break;
			case 2:
				break;
			default:
				break;
			}
		}
		for(int i=0; i<4; ++i){
			if (pals [i] != null && !pals [i].visited) {
				pals [i].beat (beatType);
			}
		}
	}
	public IEnumerator heartPulse(){
		// Delay grows with Manhattan distance from the root: (2,1) waits 0.075 seconds, so the
		// pulse ripples outward.
		yield return new WaitForSeconds ((Mathf.Abs (IDx) + Mathf.Abs (IDy))*0.025f);
		DungeonMaster.dm.ePool.fadeBox (me.box.globalPos, 0.3f, 0.12f, 0f, pixelColor (-2, true), 1, true, me.box);
	}
	/// <summary>
	/// Powers up every type 6 or 60–69 pixel connected to this one.
	/// </summary>
	public void powerUp(){
		visited = true;
		powerHelper (true);
		clear ();
	}
	public void powerDown(){
		visited = true;
		powerHelper (false);
		clear ();
	}
	public void powerHelper(bool up){
		visited = true;
		if (type == 6 || type/10 == 6) {
			if(up){
				me.powerUp();
			}else{
				me.powerDown();
			}
		}
		for(int i=0; i<4; ++i){
			if (pals [i] != null && !pals [i].visited) {
				pals [i].powerHelper (up);
			}
		}
	}
	public void setBoss(){
		boss = true;
	}
	/// <summary>
	/// Emits cyan particles at a random spot on a 0.5 circle, advancing 20–90 degrees each time.
	/// The style and pacing depend on homing and friendliness.
	/// </summary>
	public IEnumerator cyanEffects(){
		float ang = 0;
		float lag = .3f;
		float r = 0.5f;
		while (gameObject.activeInHierarchy && type == 5) {
			if (!me.cyanHoming () && !me.friend) {
				DungeonMaster.dm.ePool.cyanPassive (me, getDir (ang) * r, true, false);
				ang = fixAng (ang + Random.value * 70 + 20);
				yield return new WaitForSeconds (lag * Random.value);
			} else if (!me.friend) {
				DungeonMaster.dm.ePool.cyanPassive (me, getDir (ang) * r, false, false);
				ang = fixAng (ang + Random.value * 70 + 20);
				yield return new WaitForSeconds (lag * Random.value * 1.5f);
			} else {
				DungeonMaster.dm.ePool.cyanPassive (me, getDir (ang) * r, false, true);
				ang = fixAng (ang + Random.value * 70 + 20);
				yield return new WaitForSeconds (lag * Random.value * 1.3f);
			}
		}
	}
	/// <summary>
	/// Repeating two-stage box effect for type 1 pixels. Its colour is updated whenever the pixel's
	/// friendliness changes mid-animation.
	/// </summary>
	public IEnumerator tankEffects(){
		EffectsPool ep = DungeonMaster.dm.ePool;
		float timer = 1;
		bool fr = me.friend;
		Vector2 col = pixelColor (1, fr);
		while (gameObject.activeInHierarchy && type == 1) {
			col = me.box.getTex();
			Effect e1 = ep.fadeBox (me.box.globalPos + new Vector3 (1f, 1f) * 0.125f, timer * 2, 0.075f, 0, col, 1f, true, me.box);
			Effect e2 = ep.fadeBox (me.box.globalPos + new Vector3 (-1f, 1f) * 0.125f, timer * 2, 0.075f, 0, col, 1f, true, me.box);
			Effect e3 = ep.fadeBox (me.box.globalPos + new Vector3 (1f, -1f) * 0.125f, timer * 2, 0.075f, 0, col, 1f, true, me.box);
			Effect e4 = ep.fadeBox (me.box.globalPos + new Vector3 (-1f, -1f) * 0.125f, timer * 2, 0.075f, 0, col, 1f, true, me.box);
			e1.setAlpha(0.1f, 0.4f, 0.05f, 0.5f);
            e1.setLoop(2);
            e1.setTimeLim(2);
            e2.setAlpha(0.1f, 0.4f, 0.05f, 0.5f);
			e2.setLoop(2);
			e2.setTimeLim(2);
            e3.setAlpha(0.1f, 0.4f, 0.05f, 0.5f);
			e3.setLoop(2);
			e3.setTimeLim(2);
            e4.setAlpha(0.1f, 0.4f, 0.05f, 0.5f);
			e4.setLoop(2);
			e4.setTimeLim(2);
			e1.setLinear (-Vector2.up * 0.15f * timer, Vector2.zero);
			e2.setLinear (Vector2.right * 0.15f * timer, Vector2.zero);
			e3.setLinear (-Vector2.right * 0.15f * timer, Vector2.zero);
			e4.setLinear (Vector2.up * 0.15f * timer, Vector2.zero);
			float timtim = 0;
			while (timtim < 1.5f) {
				if (me.friend != fr) {
					fr = me.friend;
					col = pixelColor (1, fr);
					e1.setTex (col);
					e2.setTex (col);
					e3.setTex (col);
					e4.setTex (col);
				}
				timtim += Time.deltaTime;
				yield return null;
			}
			if (!t.gameObject.activeInHierarchy) {
				yield break;
			}
			e1 = ep.fadeBox (me.box.globalPos, timer * 0.75f, 0.1f, 0, col, 0.9f, true, me.box);
			e2 = ep.fadeBox (me.box.globalPos, timer * 0.75f, 0.1f, 0, col, 0.9f, true, me.box);
			e3 = ep.fadeBox (me.box.globalPos, timer * 0.75f, 0.1f, 0, col, 0.9f, true, me.box);
			e4 = ep.fadeBox (me.box.globalPos, timer * 0.75f, 0.1f, 0, col, 0.9f, true, me.box);
			e1.setLinear (Vector2.right * 0.2f * timer, Vector2.zero);
			e2.setLinear (-Vector2.right * 0.2f * timer, Vector2.zero);
			e3.setLinear (Vector2.up * 0.2f * timer, Vector2.zero);
			e4.setLinear (-Vector2.up * 0.2f * timer, Vector2.zero);
			timtim = 0;
			while (timtim < 3 && e1.active) {
				if (me.friend != fr) {
					fr = me.friend;
					col = pixelColor(1, fr);
					e1.setTex (col);
					e2.setTex (col);
					e3.setTex (col);
					e4.setTex (col);
				}
				timtim += Time.deltaTime;
				yield return null;
			}
		}
	}
	/// <summary>
	/// Flickering effect on the pixel's box: five jittered frames, then a rest of 0.15–0.75
	/// seconds, for as long as the object is active.
	/// </summary>
	public IEnumerator unstablePixel(){
		Effect e = DungeonMaster.dm.ePool.getEffect (me.box.globalPos, true, false, me.box);
		e.setTex (new Vector2(0, .9225f));
		e.beat ();
		e.setSize (0.1f);
		e.setTimeLim (-1);
		while (gameObject.activeInHierarchy) {
			for (int i = 0; i < 5; ++i) {
				e.setAlpha (Random.value*0.75f+0.25f);
				e.setPos (Random.onUnitSphere*0.1f);
				e.setSize (0.075f+Random.value*0.05f);
				yield return new WaitForSeconds(0.025f+Random.value*0.1f);
			}
			e.setPos (Vector2.zero);
			e.setAlpha (1);
			e.setSize (0.1f);
			yield return new WaitForSeconds (0.15f + Random.value * 0.6f);
		}
	}
	/// <summary>
	/// Five orbiting effects spaced 72 degrees apart around the box.
	/// </summary>
	public void boomPix(){
		int effs = 5;
		float ang = 0;
		float dist = 0.1f;
		float vel = 0.06f;
		for (int i = 0; i < effs; ++i) {
			Vector2 dir = getDir (ang);
			Vector2 pos = (Vector2)me.box.globalPos + dir * (0.2f) + dir * (Random.value * 0.05f);
			Effect e = DungeonMaster.dm.ePool.getFakeBullet (pos, true, true, me.box);
			e.setSize (0.05f);
			e.loop = true;
			e.setTimeLim (-1);
			e.name = "myBombEff";
			e.setAlpha (0.999f);
			e.orbitEllipse (me.box, dist, vel, ang);
			e.setAng ((i%2==0)?180: 0+Random.value*60, 360+Random.value*240-100, 0);
			ang += 360 / effs;
		}
	}
	/// <summary>
	/// Maps a type to texture coordinates. Unlisted types log and fall back to entry 0.
	/// </summary>
	public static Vector2 pixelColor(int t, bool friend){
		Vector2 c = new Vector2 (0, 0);
		switch (t) {
		case -2:
			c = new Vector2(0, 0);
			break;
		case 0:
			c = MaterialManager.mm.getUV(4, friend);
			break;
		case 1:
			c = MaterialManager.mm.getUV(8, friend);
			break;
		case 2:
			c = MaterialManager.mm.getUV(2, friend);
			break;
		case 3:
			c = MaterialManager.mm.getUV(13, friend);
			break;
		case 5:
			c = MaterialManager.mm.getUV(3, friend);
			break;
		case 6:
		case 61:
		case 62:
		case 63:
			c = MaterialManager.mm.getUV(1, friend);
			break;
		case 7:
		case 8:
			c = MaterialManager.mm.getUV(14, friend);
			break;
		default:
			Debug.Log ("Request for unsupported pixel color!");
			c = MaterialManager.mm.getUV(0, friend);
			break;
		}
		return c;
	}
	/// <summary>
	/// Unlisted types return 0.
	/// </summary>
	public static int pixelEColor(int t){
		int c=0;
		switch (t) {
		case -2:
			c=0;
			break;
		case 1:
			c=16;
			break;
		case 2:
			c=3;
			break;
		case 3:
			c=5;
			break;
		case 4:
			c=2;
			break;
		case 5:
			c=5;
			break;
		case 6:
			c=24;
			break;
		case 7:
			c=1;
			break;
		case 8:
			c=26;
			break;
		case 61:
			c=24;
			break;
		case 62:
			c=24;
			break;
		case 63:
			c=24;
			break;
		default:
			break;
		}
		return c;
	}
	static int yDif(int side){
		switch (side) {
		case 0:
			return 1;
		case 2:
			return -1;
		default:
			return 0;
		}
	}
	static int xDif(int side){
		switch (side) {
		case 1:
			return 1;
		case 3:
			return -1;
		default:
			return 0;
		}
	}
	/// <summary>
	/// Wraps any int into 0–3: -1 gives 3 and 6 gives 2.
	/// </summary>
	public static int inRange(int i){
		while (i < 0) {
			i += 4;
		}
		if (i > 3) {
			i %= 4;
		}
		return i;
	}
	/// <summary>
	/// Same wrapping into 0–4: -1 gives 4.
	/// </summary>
	public static int inRange5(int i){
		while (i < 0) {
			i += 5;
		}
		if (i > 4) {
			i %= 5;
		}
		return i;
	}
	/// <summary>
	/// Ties between |x| and |y| go to the vertical sides, so (1,1) gives 0.
	/// </summary>
	public static int getSide(Vector2 dir){
		if (Mathf.Abs (dir.x) > Mathf.Abs (dir.y)) {
			return (dir.x < 0) ? 3 : 1;
		} else {
			return (dir.y < 0) ? 2 : 0;
		}
	}
	public static Vector2 getDir(int side){
		side = inRange (side);
		return new Vector2 (xDif (side), yDif (side));
	}
	/// <summary>
	/// 0 degrees points right (side 1) and 90 up (side 0). Exactly 45 gives 0 and exactly 135 gives
	/// 3.
	/// </summary>
	public static int getSide(float ang){
		ang = fixAng (ang);
		if (ang < 45 || ang > 315) {
			return 1;
		}
		if(ang<135){
			return 0;
		}
		if (ang < 225) {
			return 3;
		}
		return 2;
	}
	/// <summary>
	/// Result lies in 0–360 inclusive; 360 is kept rather than turned into 0.
	/// </summary>
	public static float fixAng(float ang){
		while (ang < 0) {
			ang += 360;
		}
		while (ang > 360) {
			ang -= 360;
		}
		return ang;
	}
	public static float getAngle(Vector2 dir){
		// A zero vector has no direction, so 0 is returned.
		if (dir == Vector2.zero) {
			return 0;
		}
		return Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
	}
	public static Vector2 getDir(float ang){
		return new Vector2 (Mathf.Cos (ang * Mathf.Deg2Rad), Mathf.Sin (ang * Mathf.Deg2Rad));
	}
	/// <summary>
	/// Rotates 90 degrees counter-clockwise: (1,0) becomes (0,1).
	/// </summary>
	public static Vector2 perpen(Vector2 dir){
		return new Vector2 (-dir.y, dir.x);
	}
}
