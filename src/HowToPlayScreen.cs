/*
 * Builds and tears down a how-to-play demo. show creates three background panels, a column of
 * sample pieces on the left, a friendly ship and a center shooter, then turns on the window
 * objects. hide turns them off, calls clear on dm's egod and bgod, and returns every effect it
 * created to the pool. onBeat fires the left shooter and passes beats to up to three friendly
 * cores kept in pl, which createShip, createLeft and deathEx fill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HowToPlayScreen : MonoBehaviour {

    public PixelMaker pix;
    public EffectsPool ep;
    Pixel[] pl;
    public List<Effect> effs;

    public Spawner shooter, shooter2;

    Transform t;
    public GameObject[] win;
    bool vis;

    
    private void Start() {
        t=transform;
        // Slot 0 holds the deathEx core, slot 1 the ship core and slot 2 the left-column core, and
        // onBeat skips any that are null or inactive.
        pl=new Pixel[3];
    }
    public void show(){
        vis=true;
        effs=new List<Effect>();
        createBackgrounds();
        createLeft();
        createShip();
        createCenter();
        for(int i=0; i<win.Length; i++){
            win[i].SetActive(true);
        }
    }
    public void hide(){
        vis=false;
        for(int i=0; i<win.Length; i++){
            win[i].SetActive(false);
        }
        //clear all enemies and effects
        ep.dm.egod.clear();
        ep.dm.bgod.clear(false);
        for (int i=0; i<effs.Count; i++){
            ep.poolEff(effs[i]);
        }
        effs.Clear();
    }
    public void onBeat(int major){
        if (!gameObject.activeInHierarchy){return;}
        // The left shooter's firing flag is off, so it shoots only here, on beats 0 and 2.
        if(major==0 || major==2){
            shooter.fireOverride();
        }
        for (int i=0; i<3; i++){
            if (pl[i]!=null && pl[i].gameObject.activeInHierarchy){
                pl[i].beat(major);
                pl[i].clear();
            }
        }
    }

    //STAGE CREATION
    void createBackgrounds(){
        // All three panels share this texture size and alpha 0.25. The side panels are 2.4 wide at
        // x ±6.09 and the middle one is 3.3 wide at x 0.
        Vector2 texSize=new Vector2(DungeonMaster.TexUnit*15, DungeonMaster.TexUnit*.5f);
        Effect eff=ep.getEffect(new Vector2(-6.09f, -.45f), false, false, null);
        eff.setTex(texSize, 0);
        eff.setAlpha(.25f, 0);
        eff.setTimeLim(-1f);
        eff.setSize(new Vector2(2.4f, 3.45f), 0f);
        effs.Add(eff);
        eff=ep.getEffect(new Vector2(0, -.45f), false, false, null);
        eff.setTex(texSize, 0);
        eff.setAlpha(.25f, 0);
        eff.setTimeLim(-1f);
        eff.setSize(new Vector2(3.3f, 3.45f), 0f);
        effs.Add(eff);
        eff=ep.getEffect(new Vector2(6.09f, -.45f), false, false, null);
        eff.setTex(texSize, 0);
        eff.setAlpha(.25f, 0);
        eff.setTimeLim(-1f);
        eff.setSize(new Vector2(2.4f, 3.45f), 0f);
        effs.Add(eff);
    }
    void createShip(){
        Enemy en=pix.spawn(-3, new Vector3(0, -1.92f, 0), Vector2.zero);
        en.friend=true;
        pl[1]=en.p;
        en=pix.spawn(0, Vector3.zero, Vector2.zero);
        pl[1].attachToSide(3, en.p, false);
        en=pix.spawn(0, Vector3.zero, Vector2.zero);
        pl[1].attachToSide(0, en.p, false);
        // mid is the piece attached to the core's side 0, so the three shooters below hang from it
        // and not from the core.
        Pixel mid=en.p;
        //right
        en=pix.spawn(6, Vector3.zero, Vector2.zero,0,8);
        mid.attachToSide(3, en.p, false);
        en.setWeaponIAng(193);
        // Each shooter's bullets live one second at speed 2, and the starting angles 193, 170 and
        // 23 differ by side.
        en.getCenterWeapon().modelBullet.lifeTime=1f;
        en.setBulSpdAll(2f);
        en.activate();
         //left
        en=pix.spawn(6, Vector3.zero, Vector2.zero,0,8);
        mid.attachToSide(0, en.p, false);
        en.setWeaponIAng(170);
        en.getCenterWeapon().modelBullet.lifeTime=1f;
        en.setBulSpdAll(2f);
        en.activate();
         //bottom
        en=pix.spawn(6, Vector3.zero, Vector2.zero,0,8);
        mid.attachToSide(1, en.p, false);
        en.setWeaponIAng(23);
        en.getCenterWeapon().modelBullet.lifeTime=1f;
        en.setBulSpdAll(2f);
        en.activate();
    }
    void createCenter(){
        Enemy en=pix.spawn(6, new Vector3(0.75f, 0.5f,0), -Vector2.right,0,8); //bullets at three beats
        en.setBulSpdAll(1.5f);
        shooter2=en.getCenterWeapon();
        shooter2.modelBullet.lifeTime=1f;
        // With firing off, shooter2 fires only when deathEx calls fireOverride.
        shooter2.firing=false;
        StartCoroutine(deathEx());
    }
    void createLeft(){
        Enemy en=pix.spawn(-3, new Vector3(-7.65f, 1.86f,0), Vector2.zero); //core
        en.friend=true;
        pl[2]=en.p;
        en=pix.spawn(0, new Vector3(-7.65f, 1.12f,0), Vector2.zero);
        en=pix.spawn(6, new Vector3(-7.65f, .38f,0), Vector2.zero,0,1); //left shooter, curved two beats
        en.setBulSpdAll(.75f);
        shooter=en.getWeapon(0);
        shooter.modelBullet.lifeTime=1f;
        shooter.firing=false;
        en=pix.spawn(2, new Vector3(-7.65f, -.36f,0), Vector2.zero);
        en=pix.spawn(1, new Vector3(-7.65f, -1.1f,0), Vector2.zero);
        en=pix.spawn(5, new Vector3(-7.65f, -1.84f,0), Vector2.zero);
        en=pix.spawn(7, new Vector3(-7.65f, -3.135f,0), Vector2.zero);
    }

    //death example
    IEnumerator deathEx(){
        // Each cycle lasts 4.5 s: a core appears, and shooter2 fires at 1.5 s and again at 3 s.
        // vis is tested only at the top, so after hide the current cycle still runs to its end.
        while(vis){
            Enemy en=pix.spawn(-3, new Vector3(-.75f, .5f, 0), Vector2.zero);
            en.friend=true;
            pl[0]=en.p;
            yield return new WaitForSeconds(1.5f);
            shooter2.fireOverride();
            yield return new WaitForSeconds(1.5f);
            shooter2.fireOverride();
            yield return new WaitForSeconds(1.5f);
        }
    }
}
