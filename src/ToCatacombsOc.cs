/*
 * Empty component: Start and Update have no body and change nothing.
 */
using UnityEngine;

public class ToCatacombsOc : MonoBehaviour {

	void Start () {
	}

	void Update () {
	}
}
