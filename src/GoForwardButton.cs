/*
 * Draws a 175x50 IMGUI button that loads the SettCallView scene.
 */
using UnityEngine;

public class GoForwardButton : MonoBehaviour {

	public GUIStyle backButton;


	void OnGUI()
	{
		
		int centX = Screen.width / 2;
		float up = Screen.height * 0.05f;

		// The left edge sits at screen center and the top is 5% down the screen; on 1920x1080 that
		// is (960, 54).
		Rect guiDim = new Rect(centX, up, 175, 50);
		
		if (GUI.Button(guiDim, "", backButton))
		{
			
			{
				
				Application.LoadLevel("SettCallView");
				
			}
			
		}
		
	}

}
