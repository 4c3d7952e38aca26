/*
 * Copies the character ID once, in Start, from the GetCharID component on the object named
 * HoldingtheID. Later changes there are not picked up.
 */
using UnityEngine;

public class RetrieveCharID : MonoBehaviour {


	public GameObject hasCharID;
	
	public int charID;


	void Start () 
	{
		hasCharID = GameObject.Find ("HoldingtheID");
		GetCharID idHolder =  hasCharID.GetComponent("GetCharID") as GetCharID;
		charID = idHolder.char_ID;
		
	}
}
