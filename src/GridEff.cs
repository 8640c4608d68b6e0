/*
 * A pooled sprite effect that set shows at a position, scale and color, that to moves linearly
 * toward target values, and that is hidden once the duration has passed.
 */
using UnityEngine;

public class GridEff : MonoBehaviour {
    public SpriteRenderer rend;
    public GameObject go;
    public Transform t;

    Vector3 dSc, dPos;
    Color dCol;
    float timeLim, timeStart;

    public void deactivate(){
        dSc=Vector3.zero;
        dPos=Vector3.zero;
        dCol=Color.black;
        go.SetActive(false);
    }
    public void set(Vector3 pos, Vector3 sc, Color col){
        go.SetActive(true);
        t.position=pos;
        t.localScale=sc;
        rend.color=col;
    }
    /// <summary>
    /// Stores rates per second, so scale 1 to 5 over 0.75 s gives 5.33 per second. Call it right
    /// after set, because FixedUpdate hides the effect once the elapsed time reaches timeLim.
    /// </summary>
    public void to(Vector3 pos, Vector3 sc, Color col, float time){
        dSc=(sc-t.localScale)/time;
        dPos=(pos-t.position)/time;
        dCol=(col-rend.color)/time;
        timeLim=time;
        timeStart=Time.time;
    }
    private void FixedUpdate() {
        t.localScale+=dSc*Time.fixedDeltaTime;
        t.position+=dPos*Time.fixedDeltaTime;
        rend.color+=dCol*Time.fixedDeltaTime;
        if (Time.time-timeStart>=timeLim){
            deactivate();
        }
    }
}
