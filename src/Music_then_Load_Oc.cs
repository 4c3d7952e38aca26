/*
 * Five seconds after start, loads the updater scene only if the launcher object is absent by then;
 * pressing Return loads the main menu at any time.
 */
using UnityEngine;
using System.Collections;

public class Music_then_Load_Oc : MonoBehaviour {

	public GameObject Launchie;
	public bool rollPast;

	// Use this for initialization
	void Start () {
		Launchie = GameObject.Find ("Launchie1_Oculus");
		StartCoroutine ("WaitandLoad");

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Return))
		{
			Application.LoadLevel("MainMenuOc");	
		}

		if (Launchie==null) 
		{
			rollPast = true;			
		} 
		else {
			rollPast=false;	
		}
	

	}

	public IEnumerator WaitandLoad()
	{


		//wait 5 seconds
		yield return new WaitForSeconds(5f);
		// Checked once, using the flag Update last set; if the object exists then, nothing loads.
		if (rollPast) 
		{
			Application.LoadLevel ("OcUpdaterScene");
		}


	}


}
