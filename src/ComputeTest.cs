/*
 * Runs a compute shader round trip driven by input. Pressing A (or the "xbox A" button) allocates
 * a four-int ComputeBuffer, binds it as "buffer1" on kernel 0 and dispatches one thread group.
 * Pressing S (or "xbox B") reads the four ints back, shows the first in the text field, then
 * releases the buffer. The buffer field links the two presses, so B only reads data after an A
 * press.
 */
using UnityEngine;
using UnityEngine.UI;
public class ComputeTest : MonoBehaviour {
    public ComputeShader shader;
    public Text tx;
    ComputeBuffer buffer;
    void Start()
    {
     tx.text = "Hellloooo";   
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A) || Input.GetButtonDown("xbox A"))
        {
            tx.text = "Got Button A...";
            Debug.Log("HERE WE GOOOOOOOOO");
            // Four elements of sizeof(int), 4 bytes each, make a 16-byte buffer.
            buffer = new ComputeBuffer(4, sizeof(int));
            shader.SetBuffer(0, "buffer1", buffer);
            shader.Dispatch(0, 1, 1, 1);
            Debug.Log("Dispatched");

            			
        }
        
        if (Input.GetKeyDown(KeyCode.S) || Input.GetButtonDown("xbox B"))
        {
            tx.text = "Hai Button B";
            Debug.Log("...AND PART 2");
            int[] testArr = new int[4];
            Debug.Log("made adta");
            if (buffer == null) return;
            // GetData copies the GPU contents into testArr, so the array must hold at least four
            // ints.
            buffer.GetData(testArr);
            Debug.Log("got data");
            string thigns = string.Empty;
            for(int i= 0; i < 4; i++) {
               thigns +=  testArr[i];
            }
           
            Debug.Log("made string");
            
            // After release the field is cleared, so pressing B again without a new A press finds no buffer.
            buffer.Release();
            buffer = null;
            Debug.Log("release buffer");
            tx.text = testArr[0].ToString();
            Debug.Log("???");
            
        }
    }
    

}
