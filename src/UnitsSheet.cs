using UnityEngine;

/// <summary>
/// Currently has no behaviour. TabToUnits toggles a GameObject by name "UnitsSheet", not this
/// component.
/// </summary>
public class UnitsSheet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
