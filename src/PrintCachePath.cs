using UnityEngine;

public class PrintCachePath : MonoBehaviour {

    public string cachePath;
    
	// Use this for initialization
	void Start () {
        // Logs Unity's per-app temporary cache folder once at start.
        cachePath = Application.temporaryCachePath;
        Debug.Log(cachePath);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
