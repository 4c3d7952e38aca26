/*
 * Appends one timestamped login line with the character and settlement IDs to LoginStats.txt in
 * Unity's persistent data folder; RecordLogin builds the line and FindRecord writes it.
 */
using UnityEngine;
using System;
using System.IO;


public class LoginSaver : MonoBehaviour {

	public int charID;
	public int settID;
	
	public string time;
	
	public string addendum;


	public string dataPath;

	public GameObject printObj;
	public TextMesh printMe;
	
	// Use this for initialization
	void Start () {
		string wrangler = @Application.persistentDataPath;
		dataPath = wrangler; 
		Debug.Log (dataPath);

	}

	void printPath(){
		printObj = GameObject.Find ("Path");
		printMe = printObj.GetComponent<TextMesh> ();
		printMe.text = dataPath;
	}
	
	public void FindRecord(){
		// Writes whatever addendum currently holds, so it must follow RecordLogin to record the
		// current login.
		string pathToSave = dataPath+"/LoginStats.txt";
		
		if(!File.Exists(pathToSave))
		{
			File.WriteAllText(pathToSave, addendum);
		}
		else
		{
			File.AppendAllText(pathToSave, addendum );
		}
	}
	
	public void RecordLogin (){
		time = DateTime.Now.ToString ("yyyy-MM-dd_HH:mm:ss");
		
		// Each entry starts and ends with CRLF, so consecutive entries in the file are separated
		// by a blank line.
		addendum = "\r\n BelriTix Login with Char " + charID + " into Settlement " + settID + " at time " + time + "\r\n";
		FindRecord ();
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
