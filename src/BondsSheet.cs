/*
 * Lays out a scrollable IMGUI panel of placeholder title buttons and holds a coroutine that
 * fetches a character's bonds as JSON. GetAllBonds requests the bonds for charID and waits up to
 * about ten seconds. It then logs the response and reads its "title" entry into a local. Start
 * fixes the panel's origin from the screen size.
 */
using UnityEngine;
using System.Collections;

public class BondsSheet : MonoBehaviour {

	public Vector2 scrollPosition;
	
	public float screenX;
	public float screenY;

	public Vector2 position;
	
	public int charID;

	public string longString = "This is a long-ish string";

	// Use this for initialization
	void Start () {

		// Computed once, so the panel stays where it is if the screen size changes later; on a
		// 1280x720 screen it sits at (440, 160).
		screenX = Screen.width / 2 - 200;
		screenY = Screen.height/ 2 - 200;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public IEnumerator GetAllBonds()
	{
		
		string url = "http://belritix.com/unity/bonds/" + charID;
		
		WWW www = new WWW(url);
		float elapsedTime = 0.0f;	// optional... hack to adjust timeout
		
		// Wait for download to complete
		while (!www.isDone)
		{
			elapsedTime += Time.deltaTime;
			// Breaks out after roughly ten seconds of accumulated frame time, and the check below
			// then treats the unfinished request as a failure.
			if (elapsedTime >= 10f) 
			{
				
				break;
				
			}
			
			yield return null;
		}
		
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;
		}
		
		// Use response
		string response = www.text;
		Debug.Log(elapsedTime + " : " + response);
		
		var search = MiniJSON2.Json.Deserialize (response) as IDictionary; 
		
		// Yields null if the key is missing or its value is not a string; the value is kept only
		// in this local.
		var charTitle = search ["title"] as string;

	}

	void OnGUI () {

		// The 280x500 content rect inside the 420x300 viewport scrolls vertically, and this
		// scrolling brings the last button, at y 480, into view.
		scrollPosition = GUI.BeginScrollView (new Rect (screenX,screenY, 420, 300), scrollPosition, new Rect (0, 0, 280, 500));
		
		GUI.Button (new Rect (0,0, 180, 18), "This is a title");
		GUI.Button (new Rect (200,0, 180, 18), "This is a title");
		GUI.Button (new Rect (0,20, 180, 18), "This is a title");
		GUI.Button (new Rect (200,20, 180, 18), "This is a title");
		GUI.Button (new Rect (0,40, 180, 18), "This is a title");
		GUI.Button (new Rect (0,60, 180, 18), "This is a title");
		GUI.Button (new Rect (0,80, 180, 18), "This is a title");
		GUI.Button (new Rect (0,100, 180, 18), "This is a title");
		GUI.Button (new Rect (0,120, 180, 18), "This is a title");
		GUI.Button (new Rect (0,140, 180, 18), "This is a title");
		GUI.Button (new Rect (0,160, 180, 18), "This is a title");
		GUI.Button (new Rect (0,180, 180, 18), "This is a title");
		GUI.Button (new Rect (0,200, 180, 18), "This is a title");
		GUI.Button (new Rect (0,220, 180, 18), "This is a title");
		GUI.Button (new Rect (0,240, 180, 18), "This is a title");
		GUI.Button (new Rect (0,260, 180, 18), "This is a title");
		GUI.Button (new Rect (0,480, 180, 18), "This is a title");

		GUI.EndScrollView (); 


	}

}
