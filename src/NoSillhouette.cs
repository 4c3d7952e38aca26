using UnityEngine;

public class NoSillhouette : MonoBehaviour {
    
    // so for this, i just want to turn off the silhouette
    // for all the buildings i've made so far.

    
    public GameObject me;
    public GameObject mySilhouette;
    // Use this for initialization
	void Start () {
		me = gameObject;
        // Needs a direct child named "BuildingSilhouette"; Find returns null otherwise, and
        // .gameObject then throws.
        mySilhouette = me.transform.Find("BuildingSilhouette").gameObject;
        mySilhouette.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

}
