using UnityEngine;

/// <summary>
/// Turns this object to face the "North" marker relative to the player at start; Update then turns
/// it by as much as the player has turned since.
/// </summary>
public class CompassSpin : MonoBehaviour {

	public GameObject me;
	public GameObject parent;
	public GameObject player;
	public float playerY;
	public float playerYStart;
	public GameObject compass;
	public float compassY;
	public GameObject North;
	public float northDir;
	public Vector3 playerForward;
	public Vector3 targetDir;
	public float angleToNorth;
	public float newDir;
	public Quaternion compassDir = Quaternion.identity;
	public Quaternion startDir = Quaternion.identity;

	// Use this for initialization
	void Start () {
		me = this.gameObject;
		// The root of the hierarchy decides which object counts as the player; a root with any
		// other name leaves player null and the lines below throw.
		parent = me.transform.parent.root.gameObject;		
		//It's the player prefab
		if (parent.transform.name == "Wilderness Character") {
			player = parent;
		} else if (parent.transform.name == "ThrdPCamera") {
			//It's the tower cam (rtsl)
			player = GameObject.Find ("FemCaster");
			if (player == null) {
				player = GameObject.Find ("MaleCommander");
			}
		}else if(parent.transform.name == "Main Camera"){
			Player p = ClientAPI.GetPlayerObject();
			player = p.GameObject;
		}
		North = GameObject.Find ("North");
		playerForward = player.transform.forward;
		targetDir = North.transform.position - player.transform.position;
		// Vector3.Angle is unsigned, 0 to 180, so a North marker to the left or the right of the
		// player gives the same starting angle.
		angleToNorth = Vector3.Angle (targetDir, playerForward);
		Debug.Log (angleToNorth);
		//set compass starting direction
		compass = me;
		northDir = angleToNorth;
		startDir.eulerAngles = new Vector3(0, northDir, 180);
		compass.transform.localRotation = startDir;
		playerYStart = player.transform.eulerAngles.y;
	}
	// Update is called once per frame
	void Update (){
		//Step one: rotate based on playerY
		playerY = player.transform.eulerAngles.y;
		// Yaw turned since Start, e.g. start 30 and now 350 gives -320; newDir is applied below,
		// compassY is not.
		float angleTween = (playerYStart - playerY);
		newDir = northDir + angleTween;
		compassY = compass.transform.localRotation.y;
		//Set compass direction to block it out:
		compassDir.eulerAngles = new Vector3 (0, newDir, 180);
		compass.transform.localRotation = compassDir;
	}
}
