using System;
using System.IO;
using Stubs;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The base of every test: a fresh engine, its own persistent data folder and, when asked, a game
// server answering from a folder of test data (tests/data/<name>).
public abstract class GameTest : IDisposable {
	protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	protected GameServer server;

	protected GameTest() {
		Directory.CreateDirectory(dataPath);
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataPath);
		Host.Reset();
		Rewired.ReInput.Reset();
		ClientAPI.Reset();
	}

	protected void Serve(string data) {
		server = new GameServer(Path.Combine(AppContext.BaseDirectory, "data", data));
		Environment.SetEnvironmentVariable("GAME_SERVER", server.Url);
	}

	// An object at a path such as "Player/Player Camera", made with its parents where they are missing.
	protected static GameObject Make(string path, params Type[] components) {
		GameObject go = null;
		string sofar = "";
		foreach (string part in path.Split('/')) {
			sofar = sofar.Length == 0 ? part : sofar + "/" + part;
			GameObject found = GameObject.Find(sofar);
			if (found == null) {
				found = new GameObject(part);
				if (go != null) found.transform.parent = go.transform;
			}
			go = found;
		}
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public virtual void Dispose() {
		Host.Reset();
		if (server != null) server.Dispose();
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		try { Directory.Delete(dataPath, true); } catch (IOException) { }
	}
}
