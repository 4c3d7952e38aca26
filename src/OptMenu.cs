/*
 * Draws a full-screen background texture and a right-hand column of image-only IMGUI buttons; a
 * press prints a message and then loads a scene by name, hands a web address to the platform, or,
 * for the options button, just prints. OnGUI runs on every GUI event, so every rectangle is
 * recomputed as a fraction of the current screen size.
 */
using UnityEngine;

 public class OptMenu	:	MonoBehaviour
		 {
			  // Skin these buttons however you like
			  public Texture	backgroundTexture;
			  public GUIStyle playButton;
			  public	GUIStyle webplayButton;
			  public	GUIStyle webtestButton;
			  public	GUIStyle optButton;
			  public	GUIStyle backButton;
			  public	GUIStyle lorlatecButton;
			  
			  
			  
			  

			  void OnGUI ()
			  {
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), backgroundTexture);

					
				
					// The column shares x at 79% of width, 18% width and 10% height, stepping down
					// 12% of height per button; on 1920x1080 this first one spans x 1516.8 to
					// 1862.4 and y 118.8 to 226.8.
					if (GUI.Button(new Rect(
						 Screen.width * 0.79f,
						 Screen.height * 0.11f,
						 Screen.width * 0.18f,
						 Screen.height * 0.1f), string.Empty, playButton))
					{
					print("Pushed Play");
						 Application.LoadLevel("Terrain Map 2");
					 
					}

					
					if (GUI.Button(new Rect(
						 Screen.width * 0.79f,
						 Screen.height * 0.23f,
						 Screen.width * 0.18f,
						 Screen.height * 0.1f), string.Empty, webplayButton))
					{
					print("Web Client");
					
						 Application.LoadLevel("BruneWebView");
					 
					}
					
					if (GUI.Button(new Rect(
						 Screen.width * 0.79f,
						 Screen.height * 0.35f,
						 Screen.width * 0.18f,
						 Screen.height * 0.1f), string.Empty, webtestButton))
					{
					print("Test Server");
					
						 Application.LoadLevel("BruneTestView");
					 
					}
					
					
					if (GUI.Button(new Rect(
						 Screen.width * 0.79f,
						 Screen.height * 0.47f,
						 Screen.width * 0.18f,
						 Screen.height * 0.1f), string.Empty, optButton))
					{
					// No scene change follows; pressing this only prints.
					print("Options");
					 
					}
					
					
					if (GUI.Button(new Rect(
						 Screen.width * 0.79f,
						 Screen.height * 0.59f,
						 Screen.width * 0.18f,
						 Screen.height * 0.1f), string.Empty, backButton))
					{
					print("Quit");
					
						 // This goes back to previous scene.
						 Application.LoadLevel("MainMenu");
					 
					}
					
					// Wider than the column, 25% of width, and starting at 90% height so its
					// bottom meets the screen edge; 74.9% plus 25% leaves 0.1% of width on the
					// right.
					if (GUI.Button(new Rect(
						 Screen.width * 0.749f,
						 Screen.height * 0.9f,
						 Screen.width * 0.25f,
						 Screen.height * 0.1f), string.Empty,lorlatecButton))

					{
					print("Lorlatec");
					
						// Asks the platform to open the address instead of loading a scene.
						Application.OpenURL("http://www.gamestudio.example");
					 
					}
			  }
		 
		 }
