/*
 * Animates the "_Cutoff" value of this object's material from 0 to 1 over timeToComplete seconds,
 * then deactivates the wrapper object.
 */
using UnityEngine;
using System.Collections;

public class LoadTimerOc : MonoBehaviour {
	
	public GameObject wrapper;
	public int timeToComplete = 4;
	
	private int barX = Screen.width/2 - 50;
	private int barY = (Screen.height)/2;
	
	
	void Awake(){
		StartCoroutine(RadialProgress(timeToComplete));
	}
	
	IEnumerator RadialProgress (float time){
		
		// With the default of 4, rate is 0.25, and i reaches 1 after about 4 seconds of frames.
		float rate = 1/time;
		float i = 0;
		
		while (i < 1) {
			i += Time.deltaTime * rate;
			
			gameObject.GetComponent<Renderer>().material.SetFloat("_Cutoff", i);
			yield return 0;
			
		}
		if(i>=1){
			// The last frame can push i slightly above 1, and that value is what the shader
			// receives.
			wrapper.SetActive(false);
		}
		
	}
}
