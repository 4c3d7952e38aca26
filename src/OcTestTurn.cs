/*
 * Spins its object about the vertical axis every frame at a fixed rate.
 */
using UnityEngine;

public class OcTestTurn : MonoBehaviour {

    public int left;
    public int right;
    public int speed;
    public TurningWithOc2 turnScript;
    public RewiredOcP padScript;
    public GameObject player;

	// Use this for initialization
	void Awake () {
        player = gameObject;
        turnScript = player.GetComponent<TurningWithOc2>();
        padScript = player.GetComponent<RewiredOcP>();
	}
	
	// Update is called once per frame
	void Update () {
        // speed and right are overwritten each frame, so with left at 0 the object turns 180
        // degrees per second; left at 1 cancels this to zero.
        speed = 180;
        right = 1;
        transform.Rotate(new Vector3(0,(-(left*speed)+(right*speed))*Time.deltaTime, 0));	
	}
}
