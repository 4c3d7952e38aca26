/*
 * Finds the "Play Assets" object at startup and takes its OffUnusedDistricts component. Two
 * seconds later it runs ShowDistricts, which tests that component's twenty district flags one by
 * one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON2;
using NoUnusedDistricts;

public class AvailableDistricts : MonoBehaviour 
{

	public GameObject playAssets;
	public OffUnusedDistricts distScript;

	// Use this for initialization
	void Start () 
	{

		// GameObject.Find matches only an active object, so "Play Assets" must be active at Start
		// and carry OffUnusedDistricts for distScript to be set.
		playAssets = GameObject.Find ("Play Assets");
		distScript = playAssets.GetComponent<OffUnusedDistricts>();

		StartCoroutine (WaitaSec ());
		
	}

	public IEnumerator WaitaSec() 
	{
		
		// The flags are read once, two seconds after Start, so they must hold their values by
		// then.
		yield return new WaitForSeconds (2);
		ShowDistricts ();
		
	}

	public void ShowDistricts()
	{

		if (distScript.fields) 
		{

		}

		if (distScript.fish)
		{
			
		}

		if (distScript.forest)
		{
			
		}

		if (distScript.res) 
		{
			
		}

		if (distScript.palsd) 
		{
			
		}

		if (distScript.townSq)
		{
			
		}

		if (distScript.highSt) 
		{
			
		}
		
		if (distScript.mines) 
		{

		}

		if (distScript.stockYd) 
		{
			
		}
		
		if (distScript.mainGate) 
		{
			
		}

		if (distScript.mktPlc) 
		{

		}

		if (distScript.temple) 
		{
			
		}

		if (distScript.spotting) 
		{
			
		}

		if (distScript.plaza) 
		{
			
		}

		if (distScript.canal) 
		{

		}
		
		if (distScript.innCourt) 
		{
			
		}
		
		if (distScript.centComm) 
		{
			
		}

		if (distScript.milPort) 
		{
			
		}
		
		if (distScript.port) 
		{
			
		}
		
		if (distScript.fieldMars) 
		{
			
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
