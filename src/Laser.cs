/*
 * Drives a sweeping laser beam attached to a spawner's hitbox. fire activates the object and
 * starts pewpew, which turns the beam from ang at dAng per second and spawns pooled beam visuals
 * in bursts. It keeps hitBoxActive true from the first burst until the full duration has passed.
 * reset then returns child effects to the pool, clears the state and parks the object inactive
 * under bgod.container, so spawn must be assigned again before the next fire.
 */
using UnityEngine;
using System.Collections;

public class Laser : MonoBehaviour {
	public BulletGod bgod;
	public Transform t;
    public Spawner spawn;
    public GameObject go;
	/// <summary>
	/// Direction for the current angle from Pixel.getDir, refreshed every frame while the beam
	/// sweeps.
	/// </summary>
	public Vector2 slope;
    public DHBox box;
	public float width;
	private float angle;
    private int mySound;
    /// <summary>
    /// active turns on when pewpew starts; hitBoxActive turns on only with the first visual burst
    /// and off at the end of the beam.
    /// </summary>
    public bool friendly, active, hitBoxActive;
	
	public void fire (float time, float ang, float dAng, int sound = 0){
        gameObject.SetActive(true);
        mySound = sound;
        StartCoroutine(pewpew(time, ang, dAng));
	}
	
	public void setWidth (float w){
		width = w;
	}

    IEnumerator soundIn(float f) {
        yield return new WaitForSeconds(f);
        DungeonMaster.dm.laserSound(mySound);
    }
	
	/// <summary>
	/// The loop stops 0.6 seconds before time, and the remaining wait makes the whole beam last
	/// about time seconds. That last 0.6 s matches fadeT, so the final burst fades while the hitbox
	/// stays on. If time is 0.6 or less the loop never runs and the hitbox never turns on.
	/// </summary>
	IEnumerator pewpew (float time, float ang, float dAng){ 
        float starttime = Time.time;
		angle = ang;
		active = true;
		
		//pull in effects
        float count = 0.1f;
        box = spawn.e.box;
        DungeonMaster.dm.ePool.laserBurst(spawn.e, friendly);
        StartCoroutine(soundIn(0.1f));

        while (Time.time - starttime < time - 0.6f) { // charge then scale
            // With ang 90 and dAng 30, the angle is 105 after 0.5 s, before fixAng is applied.
            angle = Pixel.fixAng(ang + dAng * (Time.time - starttime));
            slope = Pixel.getDir(angle);

            float fadeT = 0.6f;
            if (count == 0) {
                hitBoxActive = true;

                Effect ef = DungeonMaster.dm.ePool.getEffect((Vector2)box.globalPos + slope * 15, true, false, box);
                ef.setAng(angle, dAng, 0);
                ef.loop = false;
                ef.die = false;
                ef.setTex(DungeonMaster.dm.getBullCol(friendly), 0);
                ef.setAlpha(0.98f, -1f / fadeT);
                ef.layer = -5;
                ef.setSize(new Vector2(15f, width * 1.2f), 0);
                ef.setScaleY(2f / fadeT);
                ef.setTimeLim(fadeT);
                ef.trueRot = true;
                ef.orbitTransform(box, true);

                ef = DungeonMaster.dm.ePool.getEffect((Vector2)box.globalPos, true, false, box);
                ef.loop = false;
                ef.die = false;
                ef.setTex(DungeonMaster.dm.getBullCol(friendly), 0);
                ef.setAlpha(0.98f, -1f / fadeT);
                ef.layer = -5;
                ef.setSize(width * 1.6f, 2 / fadeT);
                ef.trueRot = true;
                ef.setTimeLim(fadeT);

                if (!bgod.dm.renderEffects) {
                    ef = DungeonMaster.dm.ePool.getFakeBullet((Vector2)box.globalPos + slope * 15, true, false, box);
                    ef.name = "_activeLaserEff";
                    ef.setAlpha(0.999f, 0);
                } else {
                    ef = DungeonMaster.dm.ePool.getEffect((Vector2)box.globalPos + slope * 15, true, false, box); //gets square prefab
                    ef.setTex(MaterialManager.mm.getUV(16));
                    ef.setAlpha(0.999f, 0);
                    ef.layer = -6;
                }


                ef.die = false; //most gets reset in this
                ef.setSize(new Vector2(15f, width), 0);
                ef.setTimeLim(0.42f);
                ef.setAng(angle, dAng, 0);
                ef.orbitTransform(box, true);
                ef.trueRot = true;

                ef = DungeonMaster.dm.ePool.getEffect((Vector2)box.globalPos, true, false, box); //at spawn point
                ef.setTex(MaterialManager.mm.getUV(16));
                ef.setAlpha(0.999f, 0);
                ef.layer = -6;
                ef.die = false;
                ef.setSize(width * 1.6f, 0);
                ef.setTimeLim(0.42f);
                ef.trueRot = true;


                count += Time.deltaTime;
            } else {
                count += Time.deltaTime;
                if (count >= 0.3f) {
                    count = 0;
                }
            }
            yield return null;
        }
        yield return new WaitForSeconds(time - (Time.time - starttime));
        hitBoxActive = false;
        yield return null;
        reset();
	}
	
	public void reset(){
        // Counting down keeps the remaining indexes valid even if poolEff removes the child from
        // t.
        for (int i = t.childCount - 1; i >= 0; i--) {
            if (t.GetChild(i).CompareTag("effect")) {
                DungeonMaster.dm.ePool.poolEff(t.GetChild(i).GetComponent<Effect>());
            }
        }
        
        angle = 0;
        width = 0.05f;
        slope = Vector2.zero;
		friendly = false;
		spawn = null;
        // Stops pewpew and any pending soundIn, so a reset during the first 0.1 s also cancels the
        // delayed sound.
        StopAllCoroutines();
		t.parent = bgod.container;
        active = false;
        hitBoxActive = false;
        gameObject.SetActive(false);
	}
}
