/*
 * Posts a fixed settlement ID and a scene file name to a server script, then downloads a scene
 * text file from the same host and keeps the text in fileGuts. The two requests run as chained
 * coroutines: CallCharInfo starts CheckFile only after its own request succeeds. CheckFile's
 * response then replaces the first response in fileGuts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneRoster : MonoBehaviour {
	
	public int settID;
	
	public GameObject hasID;
	
	public GimmeURL.URLtoSettID hasIDScript;
	
	public string fileGuts;
	public string tempFile;
	
	public string[] lines;
	
	
	
	// Use this for initialization
	void Start () {
		// This value is sent as the form's sentID field, so it must be set before the coroutine
		// builds the form.
		settID = 7;
		StartCoroutine (CallCharInfo());
	}
	
	public IEnumerator CallCharInfo() {
		
        string url = "http://scenes.example/multiplayer/process.pl";
        
			WWWForm form = new WWWForm();
			form.AddField("sentID", settID);
			form.AddField("fileName", "Scene1.txt");
		
        WWW www = new WWW(url, form);
        float elapsedTime = 0.0f;
        
        // Wait for download to complete
        while (!www.isDone) {
            elapsedTime += Time.deltaTime;
            // After ten seconds of accumulated frame time, the loop exits while the request may
            // still be pending. The isDone check below then logs an error and stops the coroutine,
            // so CheckFile never starts.
            if (elapsedTime >= 10.0f) break;
            
            yield return null;
        }
        // Something went wrong :(
        if (!www.isDone || !string.IsNullOrEmpty(www.error)) {
            Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
            yield break;
        }
        //Woot, something good happened!
        string response = www.text;
		Debug.Log ((elapsedTime) + " : " + response);
		fileGuts = response;
		
		
		// This runs only when the first request succeeded, so the download always follows the
		// server script's answer.
		StartCoroutine(CheckFile());
	}
	
	
	
	
	public IEnumerator CheckFile(){
        
        string url = "http://scenes.example/multiplayer/Scene1.txt";
        
        WWW www = new WWW(url);
        float elapsedTime = 0.0f;
        
        // Wait for download to complete
        while (!www.isDone) {
            elapsedTime += Time.deltaTime;
            // The same ten-second cutoff applies here, timed from the start of this request.
            if (elapsedTime >= 10.0f) break;
            
            yield return null;
        }
        
        // Something went wrong :(
        if (!www.isDone || !string.IsNullOrEmpty(www.error)) {
            Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
            yield break;
        }
        
        // Woot, something good happened!
        string response = www.text;
        
        Debug.Log((elapsedTime) + " : " + response);
		
		// This overwrites the server script's response that CallCharInfo stored, leaving the scene
		// file text in fileGuts.
		fileGuts = response;

	}
	
	public void HandleLines(){
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
