/*
 * Three seconds after Start, loads the scene named Single Player.
 */
using UnityEngine;
using System.Collections;

public class LoadtoSingle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    StartCoroutine("WaitAndLoad");
	}
	
	public IEnumerator WaitAndLoad(){
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Single Player");
	}

}
