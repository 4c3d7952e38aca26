/*
 * Start and Update are empty, so this component performs no work.
 */
using UnityEngine;

public class ToSteamDownOc : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}
}
