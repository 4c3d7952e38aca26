using UnityEngine;

/// <summary>
/// Holds a district id that survives scene loads.
/// </summary>
public class DistrictID : MonoBehaviour {
    public int dID;

	// Use this for initialization
	void Start () {DontDestroyOnLoad(this);}
	// Update is called once per frame
	void Update () {
	}
}
