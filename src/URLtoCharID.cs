/*
 * Three seconds after Start, reads the number after the last '/' of lastURL into char_ID, then
 * loads "Terrain Map 2" one second later. DontDestroyOnLoad keeps the object, and char_ID with it,
 * alive in that scene.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class URLtoCharID : MonoBehaviour 
{
    public string lastURL;
    public string char_name;
    public string district;
    public int char_ID = 201;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	// Use this for initialization
	void Start () 
	{
		Debug.LogError(lastURL);
		StartCoroutine(PickCharID(3));
		



	}

	public IEnumerator PickCharID(int thisInt)
	{
		yield return new WaitForSeconds(thisInt);
		lastURL = lastURL.ToString();
		Debug.Log(Convert.ToString(lastURL));

		// For "x/y/201", findStop is 3, charString is "201" and char_ID is 201; a non-integer tail
		// throws, and the scene load never starts.
		int findStop = lastURL.LastIndexOf('/');
		string charString = lastURL.Substring (findStop + 1);
		Debug.LogError(charString);
		int charInt = Convert.ToInt32 (charString);
		Debug.LogError(charInt);
		char_ID = charInt;
		Debug.LogError (char_ID);
        StartCoroutine("WaitaBitBefore");
		





	}

    
    public IEnumerator WaitaBitBefore()
    {

        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Terrain Map 2");

    }
}
