/*
 * Kept across scene loads, this object waits three seconds after Start. It then parses the text
 * after the last '/' in lastURL as the character id and stores it both in char_ID and in the
 * LoginSaver on "Saver".
 */
using UnityEngine;
using System.Collections;

public class GetCharID : MonoBehaviour {
	public int CharID;
	public string charIDstring;
	public GameObject CharFound;
	public string lastURL;

	public string char_name;
	public int char_ID = 201;
	public string district;
	public int dID;

	public GameObject logObj;
	public LoginSaver loginSaver;

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	void Start() {
		logObj = GameObject.Find("Saver");

		loginSaver = logObj.GetComponent<LoginSaver>();
		StartCoroutine (PickCharID(3));
		if (CharFound != null) { CharFound.SetActive(false); }

	}

	public IEnumerator PickCharID (int thisInt) {
		yield return new WaitForSeconds(thisInt);

		lastURL = lastURL.ToString ();
		Debug.Log(System.Convert.ToString(lastURL));
		// For example, a URL ending in "/57" yields "57" and then 57; with no '/', the whole
		// string must parse as an integer.
		int findStop = lastURL.LastIndexOf('/');
		string charString = lastURL.Substring (findStop + 1);

		int charInt = System.Convert.ToInt32(charString);
		char_ID = charInt;

		if (CharFound != null) { CharFound.SetActive(true); }

		Debug.LogError (char_ID);

		loginSaver.charID = char_ID;
	}
}
