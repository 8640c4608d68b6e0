using UnityEngine;

/// <summary>
/// Copies the render texture into a texture each frame and feeds it to the background material.
/// </summary>
public class GridRender : MonoBehaviour {

    public GridHelper gh;
    public RenderTexture cur;
    public Material bgMat;

    public Material quadMat; //do render texture applications
    public Texture2D lastFrame; // check previously rendered frame
    Rect r;

    private void Start() {
        // 72x41 grid cells at 4 pixels each gives a 288x164 read; cur must be at least that size
        // for ReadPixels.
        int divs=4; //1280/72=17.8 720/40.5=17.8
        int w=72*divs; int h=41*divs;
        lastFrame=new Texture2D(w, h);
        lastFrame.wrapMode=TextureWrapMode.Clamp;
        r=new Rect(0,0, w,h);
    }

    private void Update() {
        // ReadPixels reads from the active render texture, so it must be set first and cleared
        // after.
        RenderTexture.active=cur;
        lastFrame.ReadPixels(r, 0,0);
        lastFrame.Apply(); //update rendt to tex
        RenderTexture.active=null;

        bgMat.SetTexture("_MainTex", lastFrame); //setTexture of shader material
    }
}
