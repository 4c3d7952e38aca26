using UnityEngine;
using System;
using System.Collections;

public class GetAnnouncements : MonoBehaviour {
	
	public string url;
	public string Announcements;
	
	public GameObject AnnounceObj;
	public TextMesh AnnounceText;

	// Use this for initialization
	void Start () {
		AnnounceObj = this.gameObject;
		AnnounceText = AnnounceObj.GetComponent<TextMesh>();
		StartCoroutine(CallString());
	}
	/// <summary>
	/// Gives the download 16 seconds. On timeout it stops silently, leaving the text as it was.
	/// </summary>
	public IEnumerator CallString() {
		url = "http://news.example/ClientNews.txt";
		WWW www = new WWW(url);
		float elapsedTime = 0.0f;
		
		// Wait for download to complete
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 16.0f)
			{
				yield break;
			}
			yield return null;
		}
		
		// Parse fetched results
		if ( !www.isDone || ! string.IsNullOrEmpty(www.error) )
		{
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;                    
		}
		
		string response = www.text;
		
		Debug.Log (elapsedTime + " : " +response);
		
		Announcements = ResolveTextSize(response, 45);
		
		
		DisplayString();
		
	}
	
	
	
	public void DisplayString() {
		
		AnnounceText.text =(string)Announcements;
		
	}
	
	// Update is called once per frame
	void Update () {	
		
	}
	/// <summary>
	/// Greedy word wrap at lineLength. A single word longer than the limit still gets a line of its
	/// own.
	/// </summary>
	private string ResolveTextSize(string input, int lineLength) {
		
		// Split string by char " "         
		string[] words = input.Split(" "[0]);
		
		// Prepare result
		string result = string.Empty;
		
		// Temp line string
		string line = string.Empty;
		
		// for each all words     
		foreach (string s in words) {
		
		
			// Append current word into line
			string temp = line + " " + s;
			
			// If line length is bigger than lineLength
			if (temp.Length > lineLength) {
					// Append current line into result
					result += line + "\n";
					// Remain word append into new line
					line = s;
			}else{
				// Append current word into line
				line = temp;
			}
		}
		result += line;
		// An empty input still yields " ", so the Substring call always has a first character to
		// skip.
		return result.Substring(1, result.Length-1);
	}
}
