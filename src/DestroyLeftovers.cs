/*
 * On scene start, shows the cursor and destroys leftover objects: the object named HoldingtheID,
 * the player's GameObject if ClientAPI returns one, and the object named AtavismCore.
 */
using UnityEngine;

public class DestroyLeftovers : MonoBehaviour
{

	public GameObject holdingStuff;
	public GameObject atCore;
	public GameObject[] players;

	void Start () 
	{
		Cursor.visible = true;
		KillHolding ();
		KillPlayers ();
		KillCore ();
	}
	
	public void KillHolding()
	{
		// GameObject.Find returns only active objects, so an inactive HoldingtheID is not
		// destroyed.
		holdingStuff = GameObject.Find("HoldingtheID");
		GameObject.Destroy (holdingStuff);
	}
	public void KillCore()
	{
		atCore = GameObject.Find ("AtavismCore");
		GameObject.Destroy (atCore);
	}
	
	public void KillPlayers()
	{
		// Does nothing if no player object exists.
		Player thisPlayer = ClientAPI.GetPlayerObject();
		if (thisPlayer != null)
			GameObject.Destroy(thisPlayer.GameObject);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
