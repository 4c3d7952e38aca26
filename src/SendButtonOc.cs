using UnityEngine;

/// <summary>
/// Variant driven by the player's trigger. While something is inside it, any left click sends,
/// wherever the cursor is.
/// </summary>
public class SendButtonOc : MonoBehaviour {
	
	public GameObject me;
	public Texture button;
	public Texture buttonHL;
	public Texture messageSent;
	public bool trigger;
	public GameObject textEntry;
	public mono_gmail_Oc sendScript;
	public EmailBodyText textScript;
	
	void Start () {
		me = this.gameObject;
		me.GetComponent<MeshRenderer>().material.mainTexture = button;
		sendScript = me.GetComponent<mono_gmail_Oc>();
		textEntry = GameObject.Find("TextEntry");
		textScript = textEntry.GetComponent<EmailBodyText>();
	}
	

	void OnTriggerEnter(){
		trigger = true;	//set triggered to true
	}

	void OnTriggerExit(){
		trigger = false;
		// Leaving restores the normal texture.
		me.GetComponent<MeshRenderer>().material.mainTexture = button;
	}
	
	public void MessageSent(){
		me.GetComponent<MeshRenderer> ().material.mainTexture = messageSent;
	}
	
	void OnMouseDown(){
		//pass the final string from the emailBodyText text entry box to the send method attached to the email send button
		textScript.FinalString();
		// Cleared so that further clicks do nothing until something enters the trigger again.
		trigger = false;
	}
	
	
	// Update is called once per frame
	void Update () {

		if (trigger == true) {
						me.GetComponent<MeshRenderer> ().material.mainTexture = buttonHL;
						if (Input.GetMouseButtonDown (0)) {
								OnMouseDown ();
						}
				}
	}
}
