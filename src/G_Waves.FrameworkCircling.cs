/*
 * Coroutines and a helper for boss waves: one steers a pixel clockwise around a unit square
 * centred on a moving boss each physics step, one kills a laser enemy after ten seconds, and one
 * picks an x of 0 or 6.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public partial class G_Waves : MonoBehaviour {
	static IEnumerator FrameworkCircleMoveCo(Pixel boss, Pixel curPix){
		//set initial goal
		Vector3 leftTop = -Vector3.right+Vector3.up;
		Vector3 rightTop = Vector3.right+Vector3.up;
		Vector3 leftBot = -Vector3.right-Vector3.up;
		Vector3 rightBot = Vector3.right-Vector3.up;
		Vector3 curTrans;
		// The first goal depends on which edge the pixel starts on; for example, a pixel on the
		// top edge heads for the top-right corner.
		if(Mathf.Abs(curPix.me.box.globalPos.y-(boss.me.box.globalPos+Vector3.up).y)<.01){
			curTrans=rightTop;
		}else if(Mathf.Abs(curPix.me.box.globalPos.y-(boss.me.box.globalPos-Vector3.up).y)<.01){
			curTrans=leftBot;
		}else if(Mathf.Abs(curPix.me.box.globalPos.x-(boss.me.box.globalPos+Vector3.right).x)<.01){
			curTrans=rightBot;
		}else if(Mathf.Abs(curPix.me.box.globalPos.x-(boss.me.box.globalPos-Vector3.right).x)<.01){
			curTrans=leftTop;
		}else{
			curTrans = dm.getPlayer().e.box.globalPos;
		}
		while(true){
			//transform
			Vector3 bpos = boss.me.box.globalPos;
			// Within 0.04 of a corner, the goal moves to the next corner clockwise.
			if((curPix.me.box.globalPos-(leftTop+bpos)).magnitude < 0.04f){
				curTrans = rightTop;
			}
			if((curPix.me.box.globalPos-(bpos+rightTop)).magnitude < 0.04f){
				curTrans = rightBot;
			}
			if((curPix.me.box.globalPos-(bpos+rightBot)).magnitude < 0.04f){
				curTrans = leftBot;
			}
			if((curPix.me.box.globalPos-(bpos+leftBot)).magnitude < 0.04f){
				curTrans = leftTop;
			}
			// Velocity is unit speed toward the goal plus the boss's own velocity, so the pixel
			// keeps pace with the boss.
			curPix.me.setLinear((Vector2)(-curPix.me.box.globalPos+curTrans+bpos).normalized*1f+boss.me.getV(),Vector2.zero);

			yield return new WaitForFixedUpdate();
		}
	}
	static IEnumerator lasersTheSun(Enemy lasr){
		yield return new WaitForSeconds(10);
		lasr.die();
	}
	static Vector2 p06(){
		// The integer Random.Range excludes its maximum, so this returns 0 or 1.
		return new Vector2(Random.Range(0,2)*6, 0);
	}
}
