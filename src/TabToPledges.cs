/*
 * A tab behaviour whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class TabToPledges : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update()
	{
	
	}
}
