/*
 * Draws two IMGUI buttons in the top-left corner. One returns to the MainMenu scene, and the other
 * toggles the sound options menu through the Sound_Master component on the "Looping Music" object.
 * The "SoundOptions" object is deactivated three seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class BackButtonGui : MonoBehaviour {

	public GUIStyle backButton;
	public GUIStyle optButton;
	public bool openOpts;
	public GUIStyle menuStyle;
	public GUIStyle helpStyle;
	public GameObject overMenu;
	public GameObject soundSource;
	public SoundOptions.Sound_Master masterScript;

	public bool findMenu;

	// Use this for initialization
	void Start () {

		overMenu = GameObject.Find ("SoundOptions");

		soundSource = GameObject.Find ("Looping Music");
		masterScript = soundSource.GetComponent<SoundOptions.Sound_Master>();

		// Started by its name string; overMenu must have been found in Start, or the SetActive
		// call fails after the delay.
		StartCoroutine ("TurnOffOptMenu");
	
	}
	
	// Update is called once per frame
	void Update () {

		if (overMenu == null) 
		{

			findMenu = false;

		}

		else 
		{

			findMenu = true;

		}

		// GameObject.Find returns only active objects, so once the menu is inactive this lookup
		// usually sets overMenu to null, and findMenu turns false on the next frame.
		if (findMenu && !overMenu.activeSelf) 
		{

			overMenu = overMenu = GameObject.Find ("SoundOptions");

		}

	}

	void OnGUI()
	{

		int centX = Screen.width / 2 - 250;
		int centY = Screen.height / 2 - 75;
		
		float boxWidth = 600;
		float boxHeight = Screen.height - 250;
		
		float boxX = (Screen.width - boxWidth) / 2; // Center the box horizontally
		float boxY = (Screen.height - boxHeight) / 2; // Center the box vertically


		Rect guiDim = new Rect(0, 0, 120, 30);
		
		if (GUI.Button(guiDim, "", backButton))
		{
			
			{

				Application.LoadLevel("MainMenu");
				
			}
			
		}
		
		if (GUI.Button(new Rect(120, 0, 120, 30), "", optButton))
		{

			// The toggle acts on Sound_Master's own overMenu and showMenu, not on this class's
			// overMenu field.
			if (masterScript.showMenu)
			{

				masterScript.overMenu.SetActive(false);
				masterScript.showMenu = false;

			}

			else
			{
				
				masterScript.overMenu.SetActive(true);
				masterScript.showMenu = true;

			}

		}
	
	}

	public IEnumerator TurnOffOptMenu()
	{

		yield return new WaitForSeconds(3);
		overMenu.SetActive(false);

	}

}
