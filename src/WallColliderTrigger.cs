/*
 * Tracks whether a Player-tagged collider is inside this trigger volume and, when that changes,
 * sets the trigger flag on the WallTrigger of every WallsTowers-tagged object found at start.
 */
using UnityEngine;
using System.Collections.Generic;

public class WallColliderTrigger : MonoBehaviour {
	
	public GameObject me;
	public List<GameObject> RingDistricts;
	public GameObject player;
	
	public string colName;
	
	public bool trigger;
	public bool isTriggered;

	public WallTrigger wallScript;
	
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		// FindGameObjectsWithTag returns only active objects, so towers activated later are not in
		// this list.
		RingDistricts = new List<GameObject>(GameObject.FindGameObjectsWithTag("WallsTowers"));
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	private void OnTriggerEnter(Collider col)
	{
		if (col.tag.ToString() == "Player") {
			trigger = true;
		}
	}
	/// <summary>
	/// Re-asserts the flag on every physics step while the player stays inside.
	/// </summary>
	private void OnTriggerStay(Collider col)
	{
		if (col.tag.ToString() == "Player") {
			trigger = true;
		}
	}
	
	private void OnTriggerExit(Collider col)
	{
		if (col.tag.ToString() == "Player") {
			trigger = false;
		}
	}
	public void TriggerWalls() {
		foreach (GameObject d in RingDistricts) {
			wallScript = d.GetComponent<WallTrigger>();
			wallScript.trigger = true;
		}
		isTriggered = true;
	}
	public void UnTriggerWalls() {
		foreach (GameObject d in RingDistricts) {
			wallScript = d.GetComponent<WallTrigger>();
			wallScript.trigger = false;
		}
		isTriggered = false;
	}
	
	// Update is called once per frame
	void Update () {
		// isTriggered records the last state pushed, so walls are updated once per change instead
		// of every frame.
		if (trigger && !isTriggered) {
			TriggerWalls();
		}
		if (!trigger && isTriggered) {
			UnTriggerWalls();
		}
		if (player == null || !player.activeSelf) {
			player = GameObject.FindGameObjectWithTag("Player");
		}
	}
}
