using UnityEngine;
using System.Collections;

/// <summary>
/// Hides its own object after a delay: 10 seconds, or waitHowLong when wait10Seconds is false.
/// </summary>
public class TurnSelfOff : MonoBehaviour {
	public GameObject me;

	public float waitHowLong;
	public bool wait10Seconds = true;
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		if (wait10Seconds) {
			StartCoroutine(WaitThenOff(10));
		}
		else {
			StartCoroutine(WaitThenOff(waitHowLong));
		}
	}

	public IEnumerator WaitThenOff(float sec) {
		yield return new WaitForSeconds(sec);
		me.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
