using UnityEngine;
using SettText;

/// <summary>
/// Has no behaviour of its own.
/// </summary>
public class TextSettClass : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
