/*
 * Draws the main menu with IMGUI: a full-screen background, a fixed-size logo, a boxed panel at
 * the right and a column of labelled buttons that load scenes by name or quit. All panel and
 * button sizes are recomputed from the screen size on every OnGUI call.
 */
using UnityEngine;

 public class RMainMenu	:	MonoBehaviour
		 {
			  // Skin these buttons however you like
			  public Texture	backgroundTexture;
			  public Texture	logoTexture;
			  public GUIStyle menuStyle;
			  public GUIStyle lorlatecButton;
			  public GUIStyle singleplayButton;
			  public GUIStyle buildsettButton;
			  public GUIStyle webplayButton;
			  public GUIStyle webtestButton;
			  public GUIStyle optButton;
			  public GUIStyle quitButton;

			  void OnGUI ()
			  {
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), backgroundTexture);
					
					float menuWide = Screen.width * 0.22f;
					float menuLong = Screen.height - 20;
					// Places the panel's right edge 10 px from the screen edge; on 1920x1080
					// menuWide is 422.4 and buttonx is 1487.6.
					float buttonx = Screen.width - (menuWide + 10);
					
					// Both dimensions use height, so the bottom button is square, 216 by 216 at
					// 1080 px high.
					float buttoncx = Screen.height * 0.20f;
					float buttoncy = Screen.height * 0.20f;
					// Centres that square in the panel: 1487.6 + 211.2 - 108 = 1590.8.
					float buttonxbot = buttonx + ((menuWide / 2) - (buttoncx/2));
					
					float sizex = Screen.width * 0.18f;
					float sizey = Screen.height * 0.08f;

					// Text buttons start 1% of width inside the panel, 1506.8 at 1920 wide, and at
					// 18% width fill most of its 22%.
					float xpos = buttonx + Screen.width * 0.01f;

					// Make a background box
					GUI.Box(new Rect(buttonx, 10, menuWide, menuLong), " ", menuStyle);
					// The logo stays 600 by 334 pixels at any screen size.
					GUI.DrawTexture(new Rect(10, 10, 600, 334), logoTexture);
					
					// Rows start at 10% of height and step down 12% each, every one 8% tall.
					if (GUI.Button(new Rect(
						 xpos,
						 Screen.height * 0.10f,
						 sizex,
						 sizey), "Single Player",singleplayButton))
					{
					print("Selected Single Player");
						 Application.LoadLevel("Single Player");
					 
					}

					if (GUI.Button(new Rect(
						 xpos,
						 Screen.height * 0.22f,
						 sizex,
						 sizey), "Webgame Settlement Representation", buildsettButton))
					{
					Debug.Log("Selected Play Settlement Build Demo");
						 Application.LoadLevel("LoginCheck");

					}
					if (GUI.Button(new Rect(
						 xpos,
						 Screen.height * 0.34f,
						 sizex,
						 sizey), "Play the Webgame Online!",webplayButton))
					{
					Debug.Log("Selected Play Webgame");
						 Application.LoadLevel("BruneView");
					 
					}
					
					if (GUI.Button(new Rect(
						 xpos,
						 Screen.height * 0.46f,
						 sizex,
						 sizey), "Play on the Test Server", webtestButton))
					{
					Debug.Log("Selected Play on Test");
						 Application.LoadLevel("TestView");
					 
					}
					
					// Application.Quit has no effect in the editor, so there only the log line
					// shows a press.
					if (GUI.Button(new Rect(
						 xpos,
						 Screen.height * 0.58f,
						 sizex,
						 sizey), "Quit",quitButton))
					{
						Debug.Log("Quit");
						 // Quits
						 Application.Quit();
					 
					}
					if (GUI.Button(new Rect(
						 buttonxbot,
						 Screen.height * 0.70f,
						 buttoncx,
						 buttoncy), string.Empty,lorlatecButton))

					{
						Debug.Log("Lorlatec");
						Application.LoadLevel("LorlatecView");
					 
					}
			  }
		 }
