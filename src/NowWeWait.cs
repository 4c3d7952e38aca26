/*
 * Keeps this object's renderer hidden until both sibling objects CharFound and SettFound are
 * active, then shows it and, once only, starts PickSettID(2) on the URLtoSettID component of
 * HoldingtheID.
 */
using UnityEngine;

public class NowWeWait : MonoBehaviour {
	
	public GameObject CharFound;
	public GameObject SettFound;
	
	public GameObject me;
	public GameObject parent;
	
	public GameObject holding;
	
	public bool sent;

	// Use this for initialization
	void Start () {
		me = this.gameObject;
		parent = me.transform.parent.gameObject;
		// transform.Find also returns inactive children, so these siblings can be located while
		// still switched off.
		CharFound = parent.transform.Find("CharFound").gameObject;
		SettFound = parent.transform.Find("SettFound").gameObject;
		
		holding = GameObject.Find ("HoldingtheID");
		me.GetComponent<MeshRenderer>().enabled = false; 
		
	}

	void Send() {
		StartCoroutine(holding.GetComponent<GimmeURL.URLtoSettID>().PickSettID(2));

		sent = true;
	}

	
	// Update is called once per frame
	void Update () {
		if (CharFound.activeSelf && SettFound.activeSelf) {
			if(!sent) {
				Send();	
			}
			me.GetComponent<MeshRenderer>().enabled = true; 
		}
	}
}
