/*
 * A pooled, quad-shaped visual effect that moves, grows, spins, fades and sweeps its texture
 * coordinate each time up is called with a frame delta. It then writes its four corners into
 * shared vertex arrays on efP, at slots id*4 to id*4+3. It moves either linearly with acceleration
 * or along a circle, ellipse or square around a DHBox. When it leaves the bounds, outlives
 * timeLim, finishes a non-looping fade with die set, or loses its orbit target or bullet, it is
 * marked fated and handed to efP.poolEff; reset then restores the defaults before the next
 * configuration. Alpha doubles as depth: z is myAlpha + layer.
 */
using UnityEngine;
using System.Collections;

public class Effect : MonoBehaviour {
	public EffectsPool efP;
	/// <summary>
	/// Used by the square orbit: r1 / rt2 is the half-side of the square inscribed in a circle of
	/// radius r1.
	/// </summary>
	public static float rt2 = Mathf.Sqrt (2);
	private DHBox parent;
	public int id;
	public Vector2 defaultSize;
	public int layer;
	public bool upperLayer, bg, grid, active, neb, star;
	private Vector2 vel;
	private Vector2 acc;

	/// <summary>
	/// Created on the first call to up if still null; the body of up runs under this lock.
	/// </summary>
	public object locked;

	public Vector3 myPos;
	private bool orbit;
	public bool fated;

	/// <summary>
	/// The angle is not integrated step by step: ang = oang + aVel * angTime, while aVel itself
	/// grows by aAcc each frame. With oang 0 and aVel 90, ang is 45 after 0.5 s.
	/// </summary>
	private float ang, oang, aVel,aAcc,cos, sin;
	private bool angled;
	public bool trueRot;
	private bool beating;

	public bool bounce;
	/// <summary>
	/// Set by lightO; it blocks every light call until alpha next reaches minAlpha or maxAlpha.
	/// </summary>
	private bool overwrite;


	private bool orbRot;

	private float r1,r2,cphi,sphi;
	private bool ellipse, sqOrbit;

	private DHBox orbitPt;
	private Bullet myBull;
	private Vector3[] points;
	private Vector2 tex;
	public Vector2 dims;
	public bool fakeBullet,laser;
	private float scale,scaley;
	public bool scaleIsLinear;
	private float time,angTime;
	/// <summary>
	/// dAlpha and dt are per-second rates for alpha and tex.x.
	/// </summary>
	public float timeLim,dAlpha,maxAlpha,dt;
	private float minAlpha;
	public float myAlpha;
	public bool loop;
	public int loopCount;
	public bool die;

	public void up(float dtime){
		if (grid && efP.ignoreGrid) return;
		if (fated) return;
		if (locked == null) locked = new object ();
		lock (locked) {
			if (!orbit) {
				// Velocity is updated before position, so this frame's acceleration already
				// affects this frame's move.
				vel += acc * dtime;
				myPos += ((Vector3)vel) * dtime;
				// The margin of 2 plus the half-size keeps the quad from being pooled while part
				// of it could still be on screen.
				if (Mathf.Abs (myPos.x) > DungeonMaster.xBound + 2 + dims.x || Mathf.Abs (myPos.y) > DungeonMaster.yBound + 2 + dims.y) fated = true;
			}
			if (bounce)
				checkBounce ();
			// Growth is exponential here: scale is a rate relative to size. With dims 0.1, scale
			// -0.3 and dtime 0.1, dims becomes 0.097.
			if (!scaleIsLinear) {
				dims += dims * (scale) * dtime;
				if (scaley > 0)
					dims.y += dims.y * scaley * dtime;
			} else {
				// Linear mode adds scale units per second instead.
				dims += Vector2.one * (scale) * dtime;
				if (scaley > 0)
					dims.y += scaley * dtime;
			}
			if (angled) {
				aVel += aAcc * dtime;
				ang = oang + aVel * angTime;
				cos = Mathf.Cos (ang * Mathf.Deg2Rad);
				sin = Mathf.Sin (ang * Mathf.Deg2Rad);
			}
			if (orbit) {
				if (!orbitPt.e.isActive)
					fated = true;
				if (!ellipse) {
					// The current angle serves as the orbital phase. myPos is relative to orbitPt,
					// whose globalPos calcPoints adds when there is no parent.
					myPos = new Vector3 (cos * r1, sin * r1, myPos.z);
				} else {
					// Ellipse with radii r1 and r2, rotated by phi. With phi = 0 (cphi 1, sphi 0)
					// this gives (r1*cos, r2*sin).
					myPos = new Vector3 (cphi * r1 * cos - sphi * r2 * sin, sphi * r1 * cos + cphi * r2 * sin, myPos.z);
				}
				// Without orbRot the quad is drawn unrotated. The orbit still moves, because cos
				// and sin are recomputed at the top of the next frame while angled is set.
				if (!orbRot) {
					cos = 1;
					sin = 0;
				}
				if (sqOrbit) {
					// r1 / rt2 is the half-side of the square inscribed in the circle. For r1 = 2
					// both x and y are capped at about 1.414, on both sides.
					myPos = new Vector3 (Mathf.Clamp (myPos.x, -r1 / rt2, r1 / rt2), Mathf.Clamp (myPos.y, -r1 / rt2, r1 / rt2), myPos.z);
				}
			}
			if (dAlpha != 0) {
				myAlpha += dAlpha * dtime;
				// A bound with loop set reverses direction and spends one loopCount. With
				// setLoop(2) and rising alpha: max reverses (count 1), min reverses (count 0, loop
				// cleared), and the next max either fates the effect or stops the fade.
				if (myAlpha < minAlpha) {
					myAlpha = minAlpha;
					overwrite = false;
					if (loop) {
						dAlpha = -dAlpha;
						loopCount--;
						if (loopCount <= 0)
							loop = false;
					} else if (die) {
						fated = true;
					} else {
						dAlpha = 0;
					}
				} else if (myAlpha > maxAlpha) {
					myAlpha = maxAlpha;
					overwrite = false;
					if (loop) {
						dAlpha = -dAlpha;
						loopCount--;
						if (loopCount <= 0)
							loop = false;
					} else if (die) {
						fated = true;
					} else {
						dAlpha = 0;
					}
				}
				// Depth follows alpha, so brighter effects sort differently within their layer.
				myPos.z = myAlpha + layer;
			}
			// tex.x sweeps within [0, 1] and uses the same loop, die and stop rules as alpha.
			if (dt != 0) {
				tex.x += dt * dtime;
				if (tex.x > 1) {
					tex.x = 1;
					if (loop) {
						dt = -dt;
						loopCount--;
						if (loopCount <= 0)
							loop = false;
					} else if (die) {
						fated = true;
					} else {
						dt = 0;
					}
				} else if (tex.x < 0) {
					tex.x = 0;
					if (loop) {
						dt = -dt;
						loopCount--;
						if (loopCount <= 0)
							loop = false;
					} else if (die) {
						fated = true;
					} else {
						dt = 0;
					}
				}
				setTex (tex);
			}
			if (fakeBullet) {
				// A fake bullet mirrors the shared bullet texture coordinate. It dies once its
				// bullet is deactivated.
				tex.x = MaterialManager.mm.btex;
				setTex (tex);
				if (myBull != null) {
					if (!myBull.activated)
						fated = true;
				}
			}
			if (beating)
				tex.x = DungeonMaster.dm.sinBeat;
			time += dtime;
			angTime += dtime;
			// A timeLim of 0 or less disables expiry.
			if (timeLim > 0 && time > timeLim) {
				fated = true;
			}
		
			// A fated effect is returned to the pool and its corners are not recomputed.
			if (fated)
				efP.poolEff (this);
			else {
				// Hidden effects stay alive but are moved to z -50.
				if (!fakeBullet && !efP.dm.renderEffects)
					myPos.z = -50;
				else if (neb && efP.hideNeb)
					myPos.z = -50;
				else if (star && efP.hideStars)
					myPos.z = -50;
				calcPoints ();
			}
		}
	}

	/// <summary>
	/// Restores the defaults an effect from the pool is configured on top of.
	/// </summary>
	public void reset(){
		if (points == null)
			points = new Vector3[4];
		active = false;
		layer = 0;
		cos = 1; sin = 0;cphi = 0; sphi = 0;
		// setAng sets angled; it is cleared again further down.
		setAng (0, 0, 0);
		setLinear (Vector2.zero, Vector2.zero);
		overwrite = false;
		orbit = false;
		ellipse = false; sqOrbit = false;
		orbRot = false;
		scaleIsLinear = false;
		orbitPt = null;
		myBull = null;
		r1 = 0;
		r2 = 0;
		angled = false; trueRot = false;
		fakeBullet = false;
		maxAlpha = 1; minAlpha = 0; myAlpha = 0; dAlpha = 0; tex = Vector2.zero; dt = 0;
		// With die true and timeLim 1, an effect that is not configured further fades out or
		// expires after one second.
		die = true;
		time = 0; angTime = 0; timeLim = 1; loop = false; loopCount = 0;
		bounce = false;
		beating = false;
		upperLayer = false;
		neb = false; star = false;
		setSize(defaultSize,0);
		scaley = 0;
		myPos.z = -50;
		parent = null;
		// Corners are written at z -50 before the effect is used.
		calcPoints ();
		fated = false;
	}

	/// <summary>
	/// Adds pow to the current alpha, capped at 1 (which setAlpha turns into .999). The fade rate
	/// is (dAlpha - min(pow,1)/fadeTime) * 0.5: with dAlpha 0, pow 0.5 and fadeTime 2 it gives
	/// -0.125. The quad shrinks at rate -0.3 from 0.08 + 0.02*pow.
	/// </summary>
	public void light(float pow, Vector2 col, float fadeTime){
		if (overwrite)
			return;
		setTex (col, 0);
		setAlpha (Mathf.Min (pow+myAlpha,1f), (dAlpha-Mathf.Min(pow,1f)*(1f/fadeTime))*.5f);
		setSize (.08f + .02f * pow,-.3f);
	}

	/// <summary>
	/// Same as light, but afterwards it locks out other light calls until the fade hits a bound.
	/// </summary>
	public void lightO(float pow, Vector2 col, float fadeTime){
		if (overwrite)
			return;
		setTex (col, 0);
		setAlpha (Mathf.Min (pow+myAlpha,1f), (dAlpha-Mathf.Min(pow,1f)*(1f/fadeTime))*.5f);
		setSize (.08f + .02f * pow,-.3f);
		overwrite = true;
	}

	/// <summary>
	/// The parameter shadows the field and only caps this call, never below the current alpha. The
	/// fade rate is the steeper of -newAlpha/fadeTime and dAlpha. With pow .3, myAlpha .2, maxAlpha
	/// .4 and fadeTime 2: alpha .4, rate -0.2.
	/// </summary>
	public void light(float pow, Vector2 col, float fadeTime, float maxAlpha){
		if (overwrite)
			return;
		setTex (col, 0);
		maxAlpha = Mathf.Max (maxAlpha, myAlpha);
		setAlpha (Mathf.Min (pow+myAlpha, maxAlpha), Mathf.Min(- Mathf.Min (pow + myAlpha, maxAlpha) * (1f/fadeTime),dAlpha));
		setSize (.08f + .02f * pow, -.3f);
	}

	/// <summary>
	/// Applies light after t seconds; a pow of 0 or less is ignored.
	/// </summary>
	public void lightIn(float pow, Vector2 col, float t, float fadeTime){
		if (pow > 0)
			StartCoroutine (lightWait (pow, col, t,fadeTime));
	}

	IEnumerator lightWait(float pow, Vector2 col, float t, float fadeTime){
		yield return new WaitForSeconds (t);
		light (pow, col,fadeTime);
	}

	public void lightInO(float pow, Vector2 col, float t, float fadeTime){
		if (pow > 0)
			StartCoroutine (lightWaitO (pow, col, t,fadeTime));
	}

	IEnumerator lightWaitO(float pow, Vector2 col, float t, float fadeTime){
		yield return new WaitForSeconds (t);
		lightO (pow, col,fadeTime);
	}

	/// <summary>
	/// Linear motion is zeroed so that up does not also move the effect during the tween.
	/// </summary>
	public void moveTo(Vector2 p, float t){
		setLinear(Vector2.zero,Vector2.zero);
		StartCoroutine(moveToCo(p-(Vector2)myPos,t));
	}
	/// <summary>
	/// Steps by elapsed time from the time field, which up advances, then snaps exactly to the
	/// target. Resetting time also restarts the timeLim countdown.
	/// </summary>
	IEnumerator moveToCo(Vector2 p1,float lt){

		Vector2 dp = p1*(1/lt);
		Vector3 oPos = myPos;
		time = 0;
		float lastTime = 0;
		while (time < lt) {
			myPos += (Vector3)dp*(time-lastTime);
			lastTime = time;
			yield return null;
		}
		myPos = oPos + (Vector3)p1;
	}


	/// <summary>
	/// Reflects velocity at the pool's clamp box and pulls the position back onto the edge.
	/// </summary>
	void checkBounce(){
		if (myPos.x <= -efP.Clampx || myPos.x >= efP.Clampx) {
			myPos.x = Mathf.Clamp (myPos.x, -efP.Clampx, efP.Clampx);
			vel.x *= -1;
		}
		if (myPos.y <= -efP.Clampy || myPos.y >= efP.Clampy) {
			myPos.y = Mathf.Clamp (myPos.y, -efP.Clampy, efP.Clampy);
			vel.y *= -1;
		}
	}

	public void setMyBull(Bullet b){
		myBull = b;
	}
	/// <summary>
	/// r1 is the current distance to bx. When a parent is set, myPos is parent-relative, so the
	/// parent's global position is added first.
	/// </summary>
	public void orbitTransform(DHBox bx, bool rot){
		orbit = true;
		orbitPt = bx;
		orbRot = rot;
		if (parent != null)
			r1 = ((Vector2)(myPos+parent.globalPos-bx.globalPos)).magnitude;
		else
			r1 = ((Vector2)(myPos-bx.globalPos)).magnitude;
	}

	public void setParent(DHBox p){
		parent = p;
	}


	public void setSq(){
		sqOrbit = true;
	}

	/// <summary>
	/// phi is in degrees; its cosine and sine are cached for the ellipse formula in up.
	/// </summary>
	public void orbitEllipse(DHBox bx,float rr1, float rr2, float phi){
		orbit = true;
		ellipse = true;
		orbitPt = bx;
		r1 = rr1;
		r2 = rr2;
		cphi = Mathf.Cos (phi * Mathf.Deg2Rad);
		sphi = Mathf.Sin (phi * Mathf.Deg2Rad);
	}

	public void setLoop(int i){
		loop = true;
		loopCount = i;
	}

	public void setR(float r){
		r1 = r;
	}

	/// <summary>
	/// Writes the same coordinate to all four vertex slots of this id, in tex1 for background
	/// effects and in tex otherwise.
	/// </summary>
	public void setTex(Vector2 t){
		tex = t;
		if (bg){
			for (int i=0; i<4; i++){
				efP.tex1[id*4+i] = tex;
			}
		}
		else{
			for (int i=0; i<4; i++){
				efP.tex[id*4+i] = tex;
			}
		}
	}

	public void setTex(Vector2 t,float dtex){
		dt = dtex;
		tex = t;
		if (bg){
			for (int i=0; i<4; i++){
				efP.tex1[id*4+i] = tex;
			}
		}
		else{
			for (int i=0; i<4; i++){
				efP.tex[id*4+i] = tex;
			}
		}
	}

	public void setLinear(Vector2 v, Vector2 a){
		vel = v;
		acc = a;
	}

	public Vector2 getV(){
		return vel;
	}

	public void setAng(float angle, float angularv, float angulara){
		angled = true;
		ang = angle;
		oang = ang;
		angTime = 0;
		aVel = angularv;
		aAcc = angulara;
		cos = Mathf.Cos (ang * Mathf.Deg2Rad);
		sin = Mathf.Sin (ang * Mathf.Deg2Rad);
	}

	public void setAcceleration(Vector2 accel){
		acc = accel;
	}

	/// <summary>
	/// Rebases oang to the current angle and restarts angTime, so the spin continues from where it
	/// is rather than jumping.
	/// </summary>
	public void setAngV(float angularvel){
		aVel = angularvel;
		angled = true;
		oang = ang;
		angTime = 0;
	}

	public void setAngA(float angularA){
		aAcc = angularA;
		angled = true;
	}

	public float getSize(){
		return dims.x;
	}

	/// <summary>
	/// mult becomes the growth rate used by up; the default 0 keeps the size fixed.
	/// </summary>
	public void setSize(Vector2 size, float mult = 0){
		dims = size;
		scale = mult;
	}
	public void setSize(float s){
		dims = new Vector2(s,s);
	}
	public void setSize(float s, float mult){
		dims = new Vector2(s,s);
		scale = mult;
	}
	public void setSizeMult(float m){
		scale = m;
	}

	public void setScaleY(float y){
		scaley = y;
	}

	/// <summary>
	/// Keeps the current z, which encodes alpha and layer.
	/// </summary>
	public void setPos(Vector2 p){
		myPos = (Vector3)p + Vector3.forward*myPos.z;
	}

	public void setAlpha(float a, float da = 0){
		// Mapping 1 to .999 keeps z below layer + 1.
		if (a == 1)
			a = .999f;
		myAlpha = a;
		myPos.z = a+layer;
		dAlpha = da;
	}

	public void setAlpha(float a, float da, float min, float max){
		if (a == 1)
			a = .999f;
		myAlpha = a;
		myPos.z = a+layer;
		minAlpha = min;
		maxAlpha = max;
		dAlpha = da;
	}

	public void setDAlpha(float da){
		dAlpha = da;
	}

	public void setMinAlpha(float a){
		minAlpha = a;
	}

	public void setMaxAlpha(float a){
		if (a == 1)
			a = .999f;
		maxAlpha = a;
	}

	public void setTimeLim(float t){
		timeLim = t;
	}

	public float getTime(){
		return time;
	}

	public void beat(){
		beating = true;
	}

	/// <summary>
	/// dims are half-extents. Unrotated, dims (1, .5) at the origin give corners (-1,.5), (1,.5),
	/// (1,-.5), (-1,-.5), clockwise from top-left. Rotated corners use the cached cos and sin. Fake
	/// bullets stay axis-aligned unless trueRot is set.
	/// </summary>
	private void calcPoints(){
		Vector3 nPos = myPos;
		if (parent != null)
			nPos += parent.globalPos;
		else if (orbitPt != null)
			nPos += orbitPt.globalPos;
		if (bg) {
			if ((fakeBullet && !trueRot) || !angled) {
				efP.points1[(id << 2)].Set (nPos.x - dims.x, nPos.y + dims.y, nPos.z);
				efP.points1[(id << 2) + 1].Set (nPos.x + dims.x, nPos.y + dims.y, nPos.z);
				efP.points1[(id << 2) + 2].Set (nPos.x + dims.x, nPos.y - dims.y, nPos.z);
				efP.points1[(id << 2) + 3].Set (nPos.x - dims.x, nPos.y - dims.y, nPos.z);
			} else {
				efP.points1[(id << 2)].Set (nPos.x - dims.x * cos - dims.y * sin, nPos.y - dims.x * sin + dims.y * cos, nPos.z);
				efP.points1[(id << 2) + 1].Set (nPos.x + dims.x * cos - dims.y * sin, nPos.y + dims.x * sin + dims.y * cos, nPos.z);
				efP.points1[(id << 2) + 2].Set (nPos.x + dims.x * cos + dims.y * sin, nPos.y + dims.x * sin - dims.y * cos, nPos.z);
				efP.points1[(id << 2) + 3].Set (nPos.x - dims.x * cos + dims.y * sin, nPos.y - dims.x * sin - dims.y * cos, nPos.z);
			}
		}else if ((fakeBullet && !trueRot) || !angled) {
			efP.points[(id<<2)].Set (nPos.x - dims.x, nPos.y + dims.y, nPos.z);
			efP.points[(id<<2)+1].Set (nPos.x + dims.x, nPos.y + dims.y, nPos.z);
			efP.points[(id<<2)+2].Set (nPos.x + dims.x, nPos.y - dims.y, nPos.z);
			efP.points[(id<<2)+3].Set (nPos.x - dims.x, nPos.y - dims.y, nPos.z);
		} else {
			efP.points[(id<<2)].Set (nPos.x - dims.x * cos - dims.y * sin, nPos.y - dims.x * sin + dims.y * cos, nPos.z);
			efP.points[(id<<2)+1].Set (nPos.x + dims.x * cos - dims.y * sin, nPos.y + dims.x * sin + dims.y * cos, nPos.z);
			efP.points[(id<<2)+2].Set (nPos.x + dims.x * cos + dims.y * sin, nPos.y + dims.x * sin - dims.y * cos, nPos.z);
			efP.points[(id<<2)+3].Set (nPos.x - dims.x * cos + dims.y * sin, nPos.y - dims.x * sin - dims.y * cos, nPos.z);
		}
	}

	/// <summary>
	/// Emits one texture coordinate and four vertices into whatever GL block the caller has opened;
	/// drawB emits the vertices only.
	/// </summary>
	public void draw(){
		
		GL.TexCoord2 (tex.x,tex.y);
		GL.Vertex3(points[0].x,points[0].y,points[0].z);
		GL.Vertex3(points[1].x,points[1].y,points[1].z);
		GL.Vertex3(points[2].x,points[2].y,points[2].z);
		GL.Vertex3(points[3].x,points[3].y,points[3].z);
	}
	public void drawB(){
		GL.Vertex3(points[0].x,points[0].y,points[0].z);
		GL.Vertex3(points[1].x,points[1].y,points[1].z);
		GL.Vertex3(points[2].x,points[2].y,points[2].z);
		GL.Vertex3(points[3].x,points[3].y,points[3].z);
	}

}
