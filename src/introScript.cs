/*
 * Runs an intro coroutine from Start: it waits five seconds, plays a named state on each of three
 * Animators, waits four more seconds, then loads scene index 1. Pressing Space loads that scene at
 * once.
 */
using UnityEngine;
using System.Collections;

public class introScript : MonoBehaviour {



	public Animator grid_MeshPart0;
	public Animator gridpixels;
	public Animator pgIntro;

	// Use this for initialization
	void Start () {
		StartCoroutine(gameRunner());
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Space)) {
			Application.LoadLevel(1);
		}
	}
	
	
	IEnumerator gameRunner () {
	
	
		yield return new WaitForSeconds(5f);
		grid_MeshPart0.Play("PG_introgridanim");
		gridpixels.Play("PG_redPixels");
		pgIntro.Play ("pg_introanim");
		yield return new WaitForSeconds(4f);
	
		Application.LoadLevel(1);
	
	}

}
