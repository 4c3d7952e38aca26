using UnityEngine;

public class ChatHack : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public void HackTheChat(string message){
		// The chat text is passed on unchanged, so any message is handled as a game command.
		AtavismCommand.HandleCommand (message);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
