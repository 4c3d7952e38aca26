/*
 * Each frame, enables this object's renderer exactly when its parent's renderer is enabled.
 */
using UnityEngine;

public class OutlineAddon : MonoBehaviour {

    public GameObject me;
    public GameObject parent;
    public bool parentOn;
    
	// Use this for initialization
	void Start () {
		me = gameObject;
        // Both this object and its parent need a Renderer component for Update to work.
        parent = me.transform.parent.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
        parentOn = parent.GetComponent<Renderer>().enabled;
        if(parentOn) {
            me.GetComponent<Renderer>().enabled = true;
        } else {
            me.GetComponent<Renderer>().enabled = false;
        }
	}
}
