/*
 * Destroys the HoldingtheID object on start, then each frame shows the BePatient texture while the
 * Coherent UI view receives input and the SignIn texture otherwise.
 */
using UnityEngine;

public class LoginAlerts : MonoBehaviour {
	
	public GameObject me;
	public MeshRenderer myRenderer;
	
	public Texture SignIn;
	public Texture BePatient;

	public GameObject targetView;
	public GameObject holdingStuff;
	public CoherentUIView viewScript;
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		myRenderer = me.GetComponent<MeshRenderer>();
		// targetView must be assigned in the Inspector before Start, or this GetComponent call
		// throws.
		viewScript = targetView.GetComponent<CoherentUIView>();
		holdingStuff = GameObject.Find ("HoldingtheID");
		GameObject.Destroy (holdingStuff);
	}
	
	// Update is called once per frame
	void Update () {
		if(viewScript.ReceivesInput) {
			myRenderer.material.mainTexture = BePatient;
		} else {
			myRenderer.material.mainTexture = SignIn;
		}
	}
}
