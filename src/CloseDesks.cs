/*
 * Start launches a coroutine that activates offDesks six seconds later; both log lines print at
 * once, because Start does not wait for it.
 */
using UnityEngine;
using System.Collections;

public class CloseDesks : MonoBehaviour {
	public GameObject offDesks;
	// Use this for initialization
	void Start () {
		Debug.Log ("start waiting");
		StartCoroutine ("WaitaBit");
		Debug.Log ("stop waiting");
	}

	public IEnumerator WaitaBit () {
		yield return new WaitForSeconds (6);
		offDesks.SetActive (true);
	}
}
