/*
 * A MonoBehaviour component whose Start and Update callbacks run no code.
 */
using UnityEngine;

public class AddOVRManager : MonoBehaviour
{

	void Start () {

	}

	void Update () {

	}
}
