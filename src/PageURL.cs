/*
 * Three seconds after Start, SendURL gets this object's CoherentUIView into a local variable and
 * goes no further.
 */
using UnityEngine;
using System.Collections;

public class PageURL : MonoBehaviour {
	public string pageURL;
	public GameObject couiObj;

	// Use this for initialization
	void Start () {
		StartCoroutine("SendURL");
	}

	public IEnumerator SendURL(){
		yield return new WaitForSeconds (3);
		CoherentUIView m_view = GetComponent<CoherentUIView>();
	}
}
