/*
 * Draws a full-screen background and six image-only buttons with immediate-mode GUI. Sizes are
 * fractions of the screen, so the layout scales with resolution. Five buttons load a scene by name
 * and one quits, so each name must match a scene in the build settings.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{


	public Texture backgroundTexture;
	public GUIStyle playButton;
	public GUIStyle webplayButton;
	public GUIStyle webtestButton;
	public GUIStyle optButton;
	public GUIStyle quitButton;
	public GUIStyle lorlatecButton;

	/// <summary>
	/// Unity calls this for each GUI event, and GUI.Button returns true only on the event where a
	/// click completes. The five stacked buttons share x at 79% of the width and step down 12% with
	/// 10% height, leaving a 2% gap. At 1920x1080 each is 345.6 by 108 pixels.
	/// </summary>
	void OnGUI () 
	{
		// Render the background image
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundTexture);


		// Play Button 
		if (GUI.Button (new Rect (Screen.width * 0.79f, Screen.height * 0.11f, Screen.width*0.18f, Screen.height*0.10f), string.Empty, playButton))
		{
			print ("Pushed Play");
			Application.LoadLevel("Terrain Map 2");		
		}
		
		
		// Play on web Button 
		if (GUI.Button (new Rect (Screen.width * 0.79f, Screen.height * 0.23f, Screen.width*0.18f, Screen.height*0.10f), string.Empty, webplayButton))
		{
			print ("Web Client");
			Application.LoadLevel("LanteniaWebView");		
		}
		

		// Play on testlink Button 
		if (GUI.Button (new Rect (Screen.width * 0.79f, Screen.height * 0.35f, Screen.width*0.18f, Screen.height*0.10f), string.Empty, webtestButton))
		{
			print ("Test Server");
			Application.LoadLevel("LanteniaTestView");		
		}
		
		// Options Button 
		if (GUI.Button (new Rect (Screen.width * 0.79f, Screen.height * 0.47f, Screen.width*0.18f, Screen.height*0.10f), string.Empty, optButton))
		{
			print ("Options");
			Application.LoadLevel("OptMenu");		
		}
		
		// Quit Button 
		if (GUI.Button (new Rect (Screen.width * 0.79f, Screen.height * 0.59f, Screen.width*0.18f, Screen.height*0.10f), string.Empty, quitButton))
		{
			print ("Quit");
			Application.Quit();		
		}
		
		// Register Button 
		if (GUI.Button (new Rect (Screen.width * 0.749f, Screen.height * 0.9f, Screen.width*0.25f, Screen.height*0.10f), string.Empty, lorlatecButton))
		{
			print ("Lorlatec");
			Application.LoadLevel("LorlatecWebView");		
		}	
	}
}
