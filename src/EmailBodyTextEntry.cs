/*
 * Shows a word-wrapped, editable feedback field of up to 5000 characters; mono_gmail reads its
 * text as the mail body.
 */
using UnityEngine;
 
public class EmailBodyTextEntry : MonoBehaviour
{
	public string stringToEdit;
	public float width;
	public float height;
	public float guiX;
	public float guiY;

	void Start () {
		stringToEdit = "Enter report here or email us directly at support@studio.example";
		height = Screen.height - 50 - (Screen.height / 2);
		width = Screen.width - 100;
		guiX = (Screen.width / 2) - width/2;
		guiY = (Screen.height) - (height+50);
	}

	void Update(){
		// Recomputed each frame to track the window; at 1920 by 1080 the rectangle is (50, 540,
		// 1820, 490).
		height = Screen.height - 50 - (Screen.height / 2);
		width = Screen.width - 100;
		guiX = (Screen.width / 2) - width/2;
		guiY = (Screen.height) - (height+50);
	}
		
    void OnGUI()
    {
		GUI.skin.textField.wordWrap = true;
	
       stringToEdit = GUI.TextField(new Rect(guiX,guiY,width, height), stringToEdit, 5000);
    }
}
