/*
 * Shakes the camera. shake adds intensity; each LateUpdate jitters position and rotation, then
 * lowers intensity by half the decay until it reaches zero. At that point the rotation is restored
 * and the camera is placed at (0,0,−10).
 */
using UnityEngine;

public class ScreenShake : MonoBehaviour {
        public Transform cam;
        
        private float shake_intensity;
        private float shake_decay;
        private float shakes = 0;
        
        private Quaternion originRotation;
        
		void Start() {
			originRotation = cam.rotation;
        }
        
        public void shake(float intens, float dec){
                
                if (shake_intensity <= 0.0f) {
                        shake_intensity = intens;
                        shake_decay = dec;
                } else{
                        // A shake started while another is running adds a share shrinking with the
                        // cube of the count, so at count 2 it adds intens/8; the decay is averaged
                        // with the old one.
                        shake_intensity += intens / (shakes * shakes * shakes);
                        shake_decay = 0.5f * (dec + shake_decay);
                }
                shakes++;
        }
        
        void LateUpdate(){
                
                if (shake_intensity > 0){
                        cam.position = cam.position + Random.insideUnitSphere * shake_intensity;
                        cam.rotation = new Quaternion(
                           originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.2f,
                           originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.2f,
                                originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.2f,
                           originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.2f);
                        // For example, intensity 1 with decay 0.2 loses 0.1 per frame and ends
                        // after ten frames.
                        shake_intensity -= shake_decay / 2;
                        if (shake_intensity <= 0) {
                                // After a reset the counter restarts at 1, not 0, so the next
                                // follow-up shake is divided by 8.
                                shakes = 1;
                                cam.rotation = originRotation;
                                // Position jitter builds up over frames, so the camera is sent
                                // back to a fixed point rather than a saved one.
                                cam.position = Vector3.forward * -10f;
                        }
                }
        }
}
