using UnityEngine;

public class DestroyLeftovers : MonoBehaviour
{

	public GameObject holdingStuff;
	public GameObject atCore;
	public GameObject[] players;

	/// <summary>
	/// Objects carried over from a previous session are removed before this scene is used. The
	/// order of calls does not matter, as each one looks its object up by itself.
	/// </summary>
	void Start () 
	{
		Cursor.visible = true;
		KillHolding ();
		KillPlayers ();
		KillCore ();
	}
	
	public void KillHolding()
	{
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
		// Assumes a player object exists. If there is none, the access on the next line fails.
		Player thisPlayer = ClientAPI.GetPlayerObject();
		GameObject.Destroy(thisPlayer.GameObject);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
