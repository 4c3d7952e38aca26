using UnityEngine;

/// <summary>
/// Keeps the minimap camera above the player and lets it zoom while Left Control is held.
/// </summary>
public class MinimapCamFollow : MonoBehaviour 
{
	public GameObject miniCam;
	public Camera zoomCam;
	public GameObject Player;
	public Vector3 camPos;
	public bool canZoom;
	public float zoom;

	// Use this for initialization
	void Start () 
	{
		// This script must be on the object that holds the minimap Camera, because zoomCam is read
		// from this same object.
		miniCam = this.gameObject;
		 zoomCam = miniCam.GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The player is searched by tag every frame. If no object has the Player tag, the position
		// reads below throw.
		Player = GameObject.FindGameObjectWithTag("Player");
		camPos.x = Player.transform.position.x;			//Sets the minimap camera to X axis as the player
		// The height is the player's height plus 40, so the camera follows vertical movement as
		// well.
		camPos.y = Player.transform.position.y + 40;	//Sets the minimap camera to Y axis as the player + 40 units height
		camPos.z = Player.transform.position.z;			//Sets the minimap camera to Z axis as the player
		miniCam.transform.position = camPos;

		//zoom controls
		canZoom = false;
		if (Input.GetKey (KeyCode.LeftControl)){canZoom = true;}
		if (canZoom)
		{
			//Zoom Out
			if (Input.GetAxis ("Mouse ScrollWheel") < 0 && zoomCam.orthographicSize < 1800) {zoomCam.orthographicSize += 10;}
			//Zoom In
			if (Input.GetAxis ("Mouse ScrollWheel") > 0 && zoomCam.orthographicSize > 20) {zoomCam.orthographicSize -= 10;}
		}
		//JS Controlled
		if (canZoom && zoom != 0)
		{
			// The external zoom value is applied every frame while Control is held, scaled by 10.
			// It is not bounded by the 20 to 1800 limits above.
			zoomCam.orthographicSize += zoom*10;
		}
	}

	void OnMouseExit()
	{
		canZoom = false;
	}
}
