/*
 * Reads a settlement number from the end of lastURL, gives it to the LoginSaver on "Saver",
 * records a login one second later and loads a scene chosen by the scene active at that moment.
 * PickSettID is public and is not started within this class. NameTheDistrict loads any named scene
 * directly.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class URLtoSettID_Oc : MonoBehaviour 
{
    public string lastURL;
    public string sett_name;
    public string district;
    public GameObject single;
    public string thisScene;
    public GameObject SettFound;
    public int sett_ID = 7;
    public GameObject logObj;
    public LoginSaver loginSaver;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	// Use this for initialization
	void Start () 
	{
		single = GameObject.Find("single");

        logObj = GameObject.Find("Saver");
        // Requires an object named "Saver" with a LoginSaver, because PickSettID and
        // WaitaBitBefore use loginSaver without checking it.
        loginSaver = logObj.GetComponent<LoginSaver>();
        if (SettFound != null)
        {
            SettFound.SetActive(false);
        }



    }

	public IEnumerator PickSettID(int thisInt)
	{
		yield return new WaitForSeconds(thisInt);
		lastURL = lastURL.ToString();
		Debug.Log(Convert.ToString(lastURL));

		// For "x/y/12", settInt is 12; a non-integer tail throws, leaving SettFound, the
		// LoginSaver and the scene unchanged.
		int findStop = lastURL.LastIndexOf('/');
		string settString = lastURL.Substring (findStop + 1);
		int settInt = Convert.ToInt32 (settString);
        sett_ID = settInt;
        if (SettFound != null)
        {
            SettFound.SetActive(true);
        }
        Debug.LogError (sett_ID);
        loginSaver.settID = sett_ID;
        StartCoroutine("WaitaBitBefore");

	}

	public IEnumerator WaitaBitBefore()
	{

		yield return new WaitForSeconds(1);
        loginSaver.RecordLogin();
        SceneToLoad();
    }
    public void SceneToLoad()
    {
        // Read at call time, so it reflects the scene active when the wait ends; any other scene
        // name loads nothing.
        thisScene = SceneManager.GetActiveScene().name;
        if (thisScene == "Oc_SettCallView")
        {

            SceneManager.LoadScene("FieldsStartSceneOc");
        }
        else if (thisScene == "Oc_SingCallView")
        {

            SceneManager.LoadScene("FieldsSceneOc");
        }

    }

	public void NameTheDistrict(string dist)
	{
		district = dist;
		SceneManager.LoadScene(district);
	}
}
