/*
 * Jumps the player to the target object's position on a left-button press while the pointer is
 * over this object or any collider overlaps it; the position is read once in Start, so a target
 * moved later is not followed.
 */
using UnityEngine;

public class Teleport : MonoBehaviour {
	public GameObject me;
	public GameObject target;
	public Vector3 targetPos;
	public GameObject player;
	public Vector3 playerPos;
	public bool trigger;

	public float posX;
	public float posY;
	public float posZ;

	void Start () {
		me = this.gameObject;
		targetPos = target.transform.position;
		posX = targetPos.x;
		posY = targetPos.y;
		posZ = targetPos.z;

		Player playerObject = ClientAPI.GetPlayerObject ();
		player = playerObject.GameObject;
	}
	
	public void GoThere(){
		Debug.Log ("Click");
		// Keeps the position from before the jump.
		playerPos = ClientAPI.GetPlayerObject ().Position;
		ClientAPI.GetPlayerObject ().Position= targetPos;
	}

	public void OnMouseEnter(){
		trigger = true;
	}
	public void OnMouseExit(){
		trigger = false;
	}

	public void OnTriggerEnter(Collider col){
		trigger = true;
	}

	public void OnTriggerExit(Collider col){
		trigger = false;
	}

	void Update () {
		if (trigger){
			if (Input.GetMouseButtonDown(0)){
				GoThere ();
			}
		}
	}
}
