/*
 * Makes a trigger zone a click target for EmailBodyText: while something is inside, a left click
 * starts typing, and the first such click clears the prompt; a click with nothing inside stops
 * typing.
 */
using UnityEngine;

public class ClickToType : MonoBehaviour {
	
	public GameObject me;
	public GameObject Text;
	public GameObject TextEntry;
	public EmailBodyText textScript;
	public bool triggered;
	public bool first;
	
	void Start () {
		me = this.gameObject;
		Text = GameObject.Find("Text");
		TextEntry = GameObject.Find("TextEntry");
		textScript = TextEntry.GetComponent<EmailBodyText>();
	}
	
	void OnTriggerEnter(){
		triggered = true;
	}
	void OnTriggerStay(){
		triggered = true;
	}
	
	void OnTriggerExit(){
		triggered = false;
	}
	

	void Update () {
		if (Input.GetMouseButtonDown (0)) {		
						if(triggered){
								if(first == false){
									first = true;
									textScript.FirstClick();
								}
				textScript.isTyping = true;
				}else{
				textScript.isTyping = false;
				}
		}
	}

}
