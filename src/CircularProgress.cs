/*
 * A coroutine started in Start raises the renderer material's _Cutoff by deltaTime/timeToComplete
 * each frame, stopping once it reaches 1.
 */
using UnityEngine;
using System.Collections;

public class CircularProgress : MonoBehaviour {
	public int timeToComplete = 6;

	// Use this for initialization
	void Start () {
		StartCoroutine (RadialProgress (timeToComplete));
	}
	IEnumerator RadialProgress (float time) {
		float rate = 1 / time;
		float i = 0;
		while (i < 1) {
			i += Time.deltaTime * rate;
			gameObject.GetComponent<Renderer> ().material.SetFloat ("_Cutoff", i);
			yield return 0;
		}
	}
}
