using UnityEngine;
using System.Collections;

public class BuildTextOff : MonoBehaviour {

	public GameObject label;
	// Use this for initialization
	void Start () {
	label = this.gameObject;
	// Deactivates this object 5 seconds after Start. The coroutine stops if the object is disabled
	// sooner.
	StartCoroutine(WaitThenOff());

	}
	
 public IEnumerator WaitThenOff () {
		
		yield return new WaitForSeconds(5F);
		label.SetActive(false);
	}	// Update is called once per frame
	void Update () {
	
	}
}
