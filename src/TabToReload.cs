using UnityEngine;

/// <summary>
/// Tab that reloads the scene that was open when this tab started.
/// </summary>
public class TabToReload : MonoBehaviour 
{

	public string thisScene;
	public bool GamepadSelect;
	GameObject me;
	GameObject parent;
	
	public int playerId = 0;
	public Rewired.Player RWPlayer;
	public bool leftClick;
	
	void Start () 
	{

		// The scene name is captured at Start, so a later reload always returns to this same
		// scene.
		thisScene = Application.loadedLevelName;
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
	}
	
	void Awake() 
	{
		RWPlayer = Rewired.ReInput.players.GetPlayer(playerId);
	}

	void OnMouseDown () 
	{
		// Reloading resets all per-scene state, including the firstPerScene flags on the other
		// tabs.
		NameTheDistrict(thisScene);
	}
	
	public void NameTheDistrict(string here)
	{
		Application.LoadLevel(here);
	}


	
	public bool triggered;
	//whenever the mouse cursor hits any collider, run this function
	void OnTriggerStay (Collider other)
	{
		//check the colliders name to make sure you hit the right one.
		//NOTE: THE PLANE AND THE SCRIPT ITSELF MUST BE ON DIFFERENT GAMEOBJECTS AND THE NAMES MUST BE DIFFERENT AS WELL.
		if (other.transform.name == "PointCollider")
		{
			//turns bool true if it hits the right collider
			triggered = true;
		}	
	}
	
	void OnTriggerExit (Collider other)
	{
		//check the colliders name to make sure you hit the right one.
		//NOTE: THE PLANE AND THE SCRIPT ITSELF MUST BE ON DIFFERENT GAMEOBJECTS AND THE NAMES MUST BE DIFFERENT AS WELL.
		if (other.transform.name == "PointCollider")
		{
			triggered = false;
		}	
	}
	
	void Update()
	{
		// Edge-triggered, so a single press starts a single reload.
		leftClick = RWPlayer.GetButtonDown("Left Click");

		if(triggered)
		{
			//check to see if there is a mouseclick, and check to make sure the mouse is over the plane
			if(Input.GetMouseButtonUp(0) || leftClick)
			{
				OnMouseDown();
			}
		}
	}
}
