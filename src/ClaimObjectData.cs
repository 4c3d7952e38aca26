/*
 * Holds one object in a claim as plain values: ids, prefab name, position, rotation and a state
 * string.
 */
using UnityEngine;

public struct ClaimObjectData{
	public int objectID;
	public int claimID;
	public string prefabName;
	public Vector3 loc;
	public Quaternion orient;
	public string state;
}
