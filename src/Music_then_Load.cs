/*
 * Shows one Continue button at a fixed pixel position that loads the MainMenu scene.
 */
using UnityEngine;

public class Music_then_Load : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}

	void OnGUI()
	{
		if (GUI.Button (new Rect (10, 70, 50, 30), "Continue"))
		{
			Debug.Log("Going to Main Menu");
			Application.LoadLevel("MainMenu");
		}
	}


}
