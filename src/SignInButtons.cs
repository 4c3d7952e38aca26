/*
 * A component whose Start and Update methods have empty bodies, so attaching it changes nothing at
 * runtime.
 */
using UnityEngine;
using MiniJSON2;

public class SignInButtons : MonoBehaviour 
{
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}
	
}
