/*
 * Logs every collision and trigger phase on this object, with the object's name added to each
 * message.
 */
using UnityEngine;
using MiniJSON2;


public class CollisionTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision collision) {
		// The name follows the text with no separator, for example "Collision At EnterDoor".
		Debug.Log("Collision At Enter" + transform.name);
	}
	void OnCollisionStay(Collision collision) {
		Debug.Log("Collision At Stay" + transform.name);
	}
	void OnCollisionExit(Collision collision) {
		Debug.Log("Collision At Exit" + transform.name);
	}
	
	
	void OnTriggerEnter(Collider collider) {
		Debug.Log("Trigger At Enter" + transform.name);
	}
	void OnTriggerStay(Collider collider) {
		Debug.Log("Trigger At Stay" + transform.name);
	}
	void OnTriggerExit(Collider collider) {
		Debug.Log("Trigger At Exit" + transform.name);
	}
}
