using UnityEngine;

/// <summary>
/// Holds only shared view flags: DeskButton writes them and DeskCamSwitch reads them each frame.
/// </summary>
public class DeskMenu : MonoBehaviour {
    public GameObject SettFil;
    public GameObject WebFil;
    public GameObject MapFil;
    public bool settView;
    public bool webView;
    public bool mapView;
    public bool atDesk;
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
