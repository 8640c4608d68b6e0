/*
 * Keeps fixed pools of grid effects, ten rings, ten circles and five squares, all cloned from one
 * prefab under my_t and hidden at start. The add methods take the next slot of a pool in
 * round-robin order and start a grow-and-fade on it. When more effects are asked for than a pool
 * holds, the earliest-used slot is reused, cutting its effect short if it is still playing.
 */
using UnityEngine;

public class GridHelper : MonoBehaviour {

    Vector2 gridF; //friendly color
    Vector2 gridE; //enemy color
    public Renderer grid;
    public Transform my_t;

    public Sprite[] gridSprites;
    public Transform prefab;
    GridEff[] rings;
    int ringC;
    GridEff[] circles;
    int circC;
    GridEff[] squares;
    int sqC;

    private void Start() {
        grid.enabled=true;
        gridF=DungeonMaster.dm.getGridCol(true);
        gridE=DungeonMaster.dm.getGridCol(false);

        rings=new GridEff[10];
        circles=new GridEff[10];
        squares=new GridEff[5];
        for (int i=0; i<10; i++){
            Transform ng=(Transform)Instantiate(prefab);
            ng.parent=my_t;
            GridEff ge=ng.GetComponent<GridEff>();
            rings[i]=ge;
            ge.rend.sprite=gridSprites[0];
            ge.deactivate();

            ng=(Transform)Instantiate(prefab);
            ng.parent=my_t;
            ge=ng.GetComponent<GridEff>();
            circles[i]=ge;
            ge.rend.sprite=gridSprites[1];
            ge.deactivate();
            // Squares are made only on the first five passes, which fills their five-slot array.
            if (i<5){
                ng=(Transform)Instantiate(prefab);
                ng.parent=my_t;
                ge=ng.GetComponent<GridEff>();
                squares[i]=ge;
                ge.rend.sprite=gridSprites[2];
                ge.deactivate();
            }
        }
    }

    /// <summary>
    /// Returns the current slot and advances the counter, wrapping to 0 at the pool length, so
    /// successive calls give 0, 1, ... 9, 0.
    /// </summary>
    public int getRing(){
        int i=ringC; ringC++;
        if(ringC>=rings.Length){
            ringC=0;
        }
        return i;
    }
    public int getCircle(){
        int i=circC; circC++;
        if(circC>=circles.Length){
            circC=0;
        }
        return i;
    }
    public int getSquare(){
        int i=sqC; sqC++;
        if(sqC>=squares.Length){
            sqC=0;
        }
        return i;
    }

    public void addTrail(float x, float y, float alpha, float maxA, bool friend){

    }
    /// <summary>
    /// The ring grows from scale 0.5 to dist*0.25 (dist 8 gives 2) while its alpha fades to 0 over
    /// fade seconds.
    /// </summary>
    public void addRipple(Vector2 pt, float dist, float lag, float fade, float alpha){
        int i=getRing();
        rings[i].set(pt, Vector3.one*.5f, new Color(1,1,0.5f,alpha));
        rings[i].to(pt, Vector3.one*dist*.25f, new Color(1,1,.5f,0), fade);
    }
    public void addRippleFillO(Vector2 pt, float dist, float lag, float fade, float alpha){
        int i=getRing();
        rings[i].set(pt, Vector3.one, Color.white);
        // Unlike addRipple, this starts from opaque white, takes a fixed 0.75 s and ends at alpha
        // 0.1.
        rings[i].to(pt, Vector3.one*dist*.25f, new Color(1,1,.5f,.1f), 0.75f);
    }
    public void addRippleFill(Vector2 pt, float dist, float lag, float fade, float alpha){
        int i=getCircle();
        circles[i].set(pt, Vector3.one*.5f, new Color(1,1,.5f,alpha+.1f));
        circles[i].to(pt, Vector3.one*dist*.25f, new Color(1,1,.5f,alpha), fade);
    }
    public void addPillar(int column, float timeLag){
    }
    public void addRow(int row, float timeLag, bool right){
    }
    public void addShing(float x, float y){
    }
}
