using UnityEngine;

/// <summary>
/// Main menu with a right-hand menu panel whose button positions are derived from the panel's
/// width.
/// </summary>
public class MainMenu_3 : MonoBehaviour
{
	public Texture backgroundTexture;
	public Texture logoTexture;

	public GUIStyle menuStyle;

	public GUIStyle lorlatecButton;
	public GUIStyle singleplayButton;
	public GUIStyle buildsettButton;
	public GUIStyle webplayButton;
	public GUIStyle webtestButton;
	public GUIStyle quitButton;
	public GUIStyle optionsButton;
	public GUIStyle contactButton;

	public GameObject holdingStuff;
	 
	// Use this for initialization
	void Start () 
	{
		// This object is looked up by its exact name. Destroying it on entry to the menu means it
		// is not carried into the next session.
		holdingStuff = GameObject.Find("HoldingtheID"); //Getting the object.
		Destroy (holdingStuff);
	}

	void OnGUI () 
	{
		//Rendering the backgrounf Image
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundTexture);

		//Creating the menu box
		float menuBoxWidth = Screen.width*(1.0f/4.0f);
		// Example at 1920x1080: the panel is 480 wide and spans the full height, and menuBoxX is
		// 1920 - 490 = 1430.
		float menuBoxHeight = Screen.height;

		//Creating the start x coord for the menu box
		float menuBoxX = Screen.width - (menuBoxWidth+10);

		//Creating the button changing size relative to the screensize
		//biggerbuttonsize
		float buttonWidth = Screen.width*0.2f;    
		// At 1080 height the buttons are 384 wide (0.2 of the width) and 162 tall (0.15 of the
		// height).
		float buttonHeight = Screen.height*0.15f; 

		//Creating the button changing size relative to the screensize
		//smallerbuttonsize
		float smallbuttonWidth = Screen.height*0.2f;
		// Both sides come from the height, so the register button stays square: 216x216 at 1080
		// height.
		float smallbuttonHeight = Screen.height*0.2f;

		//Creating the button changing size relative to the screensize
		//buttonpos
		float registerButtonX = menuBoxX + (menuBoxWidth/2 - smallbuttonWidth / 2);

		//Dynamically scaling the buttons so they fit with the resolutions.
		float buttonPosX = menuBoxX + Screen.width*0.01f;

		// Rendering the menu box
		GUI.Box(new Rect (Screen.width - menuBoxWidth, 0, menuBoxWidth, menuBoxHeight), " ", menuStyle);

		// Rendering the Logo Image.
		GUI.DrawTexture(new Rect(10,  10, 600, 334), logoTexture);

		// Singleplayer Button
		if (GUI.Button (new Rect (buttonPosX, Screen.height *0.1f, buttonWidth, Screen.height*0.05f), string.Empty, singleplayButton))
		{
			// This button only logs, and no scene is loaded.
			print ("Selected Single Player");
		}

		// Play Settlement Build Bbutton
		if (GUI.Button (new Rect(buttonPosX, Screen.height*0.2f, buttonWidth, buttonHeight), string.Empty, buildsettButton))
		{
			Debug.Log ("Selected Play Settlement Build Demo");
			Application.LoadLevel("LoginCheck");
		}
		
		// Play on web Button 
		if (GUI.Button (new Rect (buttonPosX, Screen.height *0.35f, buttonWidth, buttonHeight), string.Empty, webplayButton))
		{
			Debug.Log ("Selected Play Webgame");
			Application.LoadLevel("LanteniaView");		
		}
		
		// Play on testlink Button 
		if (GUI.Button (new Rect (buttonPosX, Screen.height *0.5f, buttonWidth, buttonHeight), string.Empty, webtestButton))
		{
			Debug.Log ("Selected Play on Test");
			Application.LoadLevel("TestView");		
		}

		// Quit Button
		if (GUI.Button (new Rect(buttonPosX, Screen.height*0.65f, buttonWidth, buttonHeight), string.Empty, quitButton))
		{
			Debug.Log ("Quit");
			Application.Quit();		
		}

		// Inside Registerbutton
		// Register lorlatec Button 
		if (GUI.Button (new Rect (registerButtonX, Screen.height * 0.8f, smallbuttonWidth, smallbuttonHeight), string.Empty, lorlatecButton))
		{
			Debug.Log ("Lorlatec");
			Application.LoadLevel("LorlatecView");		
		}

		//Options Button
		if (GUI.Button (new Rect(0, Screen.height*0.8f, buttonWidth, buttonHeight), string.Empty, optionsButton))
		{
			Debug.Log ("Options");
			Application.LoadLevel("OptionsScene");		
		}

		//Contact Us Button
		if (GUI.Button (new Rect(Screen.width - Screen.width/2, Screen.height*0.8f, buttonWidth, buttonHeight), string.Empty, contactButton))
		{
			Debug.Log  ("ContactUs");
			Application.LoadLevel("ContactUs");
		}
	}	
}
