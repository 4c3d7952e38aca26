/*
 * Shows a clickable button for agreeing to a licence, and records agreement by writing a
 * timestamped settings file under the persistent data path before loading the main menu. On start,
 * if that file already exists, it skips straight to the menu.
 */
using System;
using System.IO;
using UnityEngine;

public class EulaAgreement : MonoBehaviour{
public string dataPath;
public string filePath;
public string body;
public string time;
public bool eula;
public GameObject me;
public MeshRenderer myRenderer;
public bool triggered;
public Texture button, buttonHL;

	void Start () {
	me = gameObject;
	myRenderer = me.GetComponent<MeshRenderer>();
        myRenderer.material.mainTexture = button;
		
	dataPath = Application.persistentDataPath;
        // Start must set this before FindRecord runs, because both the existence check and the
        // write in CreateEulaDoc use this path.
        filePath = dataPath + "/BruneSettings.txt";
		
		FindRecord();
	}
	
	public void EulaDone(){
		Debug.Log("Moving right along");
		Application.LoadLevel("MainMenu");
	}
	
	public void CreateEulaDoc(){
		Debug.Log("Thank you for agreeing to the Eula");
       // The timestamp only fills the file body; FindRecord later checks whether the file exists,
       // not what it says.
       time = System.DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss");
        body = "Eula agreed to at " + time;
		File.WriteAllText(filePath, body);
		EulaDone();
	}
	
	public void FindRecord(){
		Debug.Log("Have you agreed to the Eula?");
       if(File.Exists(filePath)){
		   Debug.Log("Previously agreed to Eula");
		   EulaDone();
	   }else{
		   eula = false;
	   }
	}
	
	void OnMouseEnter(){
		triggered =  true;
	}
	
	void OnMouseExit(){
		triggered =  false;
	}
	
	void OnTriggerEnter(Collider col){
		triggered =  true;
	}
	
	void OnTriggerExit(Collider col){
		triggered =  false;
	}
	
	void Update() {
		if(eula = true){
		}
		// Hovering the mouse or a collider entering sets triggered, and only while it is set does
		// a left click write the file and leave the scene.
		if(triggered == true){
			myRenderer.material.mainTexture = buttonHL;
			if(Input.GetMouseButtonDown(0)){
				CreateEulaDoc();
			}
		}
	}
}
