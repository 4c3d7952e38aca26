using UnityEngine;

/// <summary>
/// Keeps this marker 100 units along +Z from the player, so the direction to it is always world
/// north.
/// </summary>
public class NorthPoint : MonoBehaviour {

	// Set North arrow to always point toward North

	public GameObject North;
	public Vector3 NorthPos;
	public GameObject Player;
	public Vector3 PlayerPos;
	public Vector3 NewPos;

	// Use this for initialization
	void Start () {
		// The marker moves itself; its starting height is kept as the fixed Y.
		North = this.gameObject;
		NorthPos = North.transform.position;
		//automatically grab the player by "Player" tag
		Player = GameObject.FindGameObjectWithTag ("Player");
	
	}
	
	// Update is called once per frame
	void Update () {
		// Zeroing rotation every frame keeps the arrow from turning with any parent.
		North.transform.eulerAngles = new Vector3 (0,0,0);
		PlayerPos = Player.transform.position;
		NewPos = new Vector3 (PlayerPos.x, NorthPos.y, (PlayerPos.z + 100));
		North.transform.position = NewPos;
		
	}
}
