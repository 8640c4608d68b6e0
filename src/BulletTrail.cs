/*
 * Keeps a fading ribbon behind a bullet in 40 slots of the shared points array, starting at id,
 * stored as left/right pairs used as a ring. up fades each pair's z toward 1 and, once the bullet
 * has moved, writes new pairs and advances the ring. draw emits quads between neighbouring pairs
 * through GL, and clearTrail resets the ring so the next up starts a fresh ribbon.
 */
using UnityEngine;

public class BulletTrail : MonoBehaviour {

	public Bullet b; // the bullet this trail is stemming from
	public Vector3[] points;
	public Vector2[] tex;
	public int id;
	bool friend;

	/// <summary>
	/// Even slot index, 0 to 38, of the front pair; numPts counts live points and is capped at 40.
	/// </summary>
	int cur;
	int numPts;

	private bool cleared;

	
	public void clearTrail(){//Flushes out the trail
		for (int i = 0; i < 40; i++){
			// Parks each point far off at z 1; the fade loop only counts points above 1, so these
			// never lower numPts.
			points[id + i].Set(999,999,1);
		}
		cur = 0;
		cleared = true;
		numPts = 0;
	}
	
	public void up(float dt){
		if (!b.activated){
			return; // bullets that aren't active shouldn't leave a trail
		}
		Vector2 diff;
		
		if (!cleared){
			diff = b.globalPos-lastMid();
		} else {
			// After a clear there is no previous midpoint, so the bullet's heading supplies the
			// direction.
			diff = Pixel.getDir(b.angle);
		}
		float difSqr = diff.sqrMagnitude;
		float r = b.radius;
		
		int i;
		float temp;
		for (i = 39; i >= 1; i-=2){ // update the front to back of the trail; always update the z-val
			if (points[id + i].z > 1){
				// A pair written at 1.35 fades at 1.2 per second and reaches 1 after about 0.29 s;
				// numPts drops by 2 only on the step where it hits 1.
				temp = points[id + i].z - 1.2f*dt;
				if (temp < 1){
					temp = 1;
				}
				points[id + i].Set(points[id+i].x, points[id+i].y, temp);
				points[id + i-1].Set(points[id + i-1].x, points[id + i-1].y, temp);
				if (temp <= 1){
					numPts -= 2;
				}
			}
		}
		
		if (difSqr < 0.002f){ // if the bullet hasn't moved much, just update z-vals
			return;
		}
		
		
		Vector2 perp =  Pixel.perpen(diff).normalized;
		
		perp *= r;
		
		if (cleared){
			// A fresh trail gets three pairs, placed a tenth of diff behind, at and ahead of the
			// bullet.
			points[id + cur].Set(b.globalPos.x + perp.x - diff.x * 0.1f, b.globalPos.y + perp.y - diff.y * 0.1f, 1f);
			points[id + cur+1].Set(b.globalPos.x - perp.x - diff.x * 0.1f, b.globalPos.y - perp.y - diff.y * 0.1f, 1f);
			incCur();
			points[id + cur+1].Set(b.globalPos.x + perp.x, b.globalPos.y + perp.y, 1.35f);
			points[id + cur].Set(b.globalPos.x - perp.x, b.globalPos.y - perp.y, 1.35f);
			incCur();
			points[id + cur].Set(b.globalPos.x + perp.x + diff.x * 0.1f, b.globalPos.y + perp.y + diff.y * 0.1f, 1f);
			points[id + cur+1].Set(b.globalPos.x - perp.x + diff.x * 0.1f, b.globalPos.y - perp.y + diff.y * 0.1f, 1f);
			
			cleared = false;
			numPts += 6;

			
		} else {
			// Moves the old front pair onto the bullet, then writes a new front pair ahead of it.
			points[id + cur + 1].Set(b.globalPos.x + perp.x, b.globalPos.y + perp.y, 1.35f);
			points[id + cur].Set(b.globalPos.x - perp.x, b.globalPos.y - perp.y, 1.35f);
			incCur();
			points[id + cur].Set(b.globalPos.x + perp.x + diff.x * 0.1f, b.globalPos.y + perp.y + diff.y * 0.1f, 1f);
			points[id + cur+1].Set(b.globalPos.x - perp.x + diff.x * 0.1f, b.globalPos.y - perp.y + diff.y * 0.1f, 1f);
			numPts += 2;
		}
		
		if (numPts > 40){
			numPts = 40;
		}
	}
	
	private Vector3 lastMid(){ // midpoint of the most recently written pair of points
		if (cur > 1){
			return 0.5f*(points[id + cur-2] + points[id + cur-1]);
		} else {
			return 0.5f*(points[id + 38] + points[id + 39]);
		}
	}
	
	private void incCur(){
		cur += 2;
		if (cur > 38){
			cur = 0;
		}
	}
	
	public void setFriend(bool f){
		friend = f;
		Vector2 texCoord = new Vector2(DungeonMaster.dm.bOffset.x, DungeonMaster.dm.bOffset.y + (f ? 0 : DungeonMaster.TexUnit));
		for (int i = 0; i < 44; i++){
			tex[id - 4 + i] = texCoord;
		}
	}
	
	public void draw(){
		// draws with no text coord
		for (int i = cur + 40 - numPts; i < cur + 38; i+=2){
			if (i % 40 < 0 || i % 40 >= 40){
				Debug.Log(cur +" "+ numPts);
			}
			GL.Vertex3(points[id + i%40].x, points[id + i%40].y, points[id + i%40].z);
			GL.Vertex3(points[id + (i+1)%40].x, points[id + (i+1)%40].y, points[id + (i+1)%40].z);
			GL.Vertex3(points[id + (i+3)%40].x, points[id + (i+3)%40].y, points[id + (i+3)%40].z);
			GL.Vertex3(points[id + (i+2)%40].x, points[id + (i+2)%40].y, points[id + (i+2)%40].z);
		}
	}
	
}
