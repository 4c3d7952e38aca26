// Stand-in for the MMO client (Atavism): the local player object that the host sets, the game commands
// sent, and instance portals that load the scene named by worldName. ClientAPI.Reset clears all of it.
using System.Collections.Generic;
using UnityEngine;

public static class ClientAPI {
	static Player player;

	// Null when the host has set no player object.
	public static Player GetPlayerObject() {
		return player;
	}

	// Host: the local player's object (null for none).
	public static void SetPlayerObject(GameObject go) {
		player = go == null ? null : new Player(go);
	}

	// Host: forget the player, the commands and the portal requests (between tests).
	public static void Reset() {
		player = null;
		AtavismCommand.Commands.Clear();
		InstancePortal.Requests.Clear();
	}
}

public class Player {
	readonly GameObject go;

	internal Player(GameObject go) {
		this.go = go;
	}

	public GameObject GameObject {
		get { return go; }
	}

	public Vector3 Position {
		get { return go.transform.position; }
		set { go.transform.position = value; }
	}
}

public static class AtavismCommand {
	// Host: every command line handled, in order.
	public static readonly List<string> Commands = new List<string>();

	public static void HandleCommand(string command) {
		Commands.Add(command);
	}
}

public class InstancePortal : MonoBehaviour {
	// Host: every EnterInstance request, in order.
	public static readonly List<KeyValuePair<string, Vector3>> Requests = new List<KeyValuePair<string, Vector3>>();

	public string worldName;
	public Vector3 loc;

	public void EnterInstance() {
		Requests.Add(new KeyValuePair<string, Vector3>(worldName, loc));
		Application.LoadLevel(worldName);
	}
}

public class CharacterEntry {
}
