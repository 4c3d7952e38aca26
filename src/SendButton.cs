/*
 * Swaps the send button's texture for hover and sent states; a click asks mono_gmail on the same
 * object to read the field and send, and mono_gmail calls MessageSent after success.
 */
using UnityEngine;

public class SendButton : MonoBehaviour {
	
	public GameObject me;
	public Texture button;
	public Texture buttonHL;
	public Texture messageSent;
	public mono_gmail sendScript;
	
	void Start () {
		me = this.gameObject;
		me.GetComponent<MeshRenderer>().material.mainTexture = button;
		sendScript = me.GetComponent<mono_gmail>();
	}
	
	void OnMouseEnter(){
		me.GetComponent<MeshRenderer> ().material.mainTexture = buttonHL;
	}
	void OnMouseExit(){
		me.GetComponent<MeshRenderer>().material.mainTexture = button;
	}
	
	public void MessageSent(){
		me.GetComponent<MeshRenderer> ().material.mainTexture = messageSent;
	}
	
	void OnMouseDown(){
		sendScript.GetBody();
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
