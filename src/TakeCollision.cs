/*
 * Turns a physical contact with this object into a texture coordinate on its surface. The
 * collision callbacks record the contact point and a contact flag. Each frame while the flag is
 * set, Update casts a 3-unit ray from the right camera toward that point. On a hit it stores the
 * texture coordinate and registers this object as the Coherent UI system's OcView.
 */
using UnityEngine;

public class TakeCollision : MonoBehaviour {
	public GameObject me;
	public CoherentUISystem viewScript;
	public float coordX;
	public float coordY;
	
	public GameObject SysObj;
	public CoherentUISystem CoUISys;
	public bool collided;
	
	public GameObject rightCam;
	public Vector3 cPoint;
	// Use this for initialization
	void Start () {
		me = gameObject;
		SysObj = GameObject.Find ("CoherentUISystem");
		CoUISys = SysObj.GetComponent<CoherentUISystem> ();
		
		collided = false;
		
		rightCam = GameObject.Find ("CameraRight");
	}
	
	void OnCollisionEnter(Collision collisionInfo){
		
		collided = true;
	}
	public void OnCollisionStay(Collision collisionInfo)
	{
		collided = true;
		Debug.Log ("Encounter UI View");
		// The loop keeps overwriting cPoint, so after it ends cPoint holds the last contact point
		// in the list.
		foreach (ContactPoint contact in collisionInfo.contacts)
		{
			Debug.Log (contact.point);
			
			RaycastHit hit;
			float pastDis = 0.1f;
			
			cPoint = contact.point;
		}
	}
	void OnCollisionExit (Collision collisionInfo){
		
		// Stops the raycasts in Update; coordX and coordY keep their last values.
		collided = false;
	}
	// Update is called once per frame
	void Update () {
		if(collided == true) {
			RaycastHit hit;
			float rayLength = 3;
			// The ray starts at the right camera and points toward the contact, so the hit lands
			// near the contact point only if nothing else is in the way.
			Ray ray = new Ray (rightCam.transform.position, (cPoint - rightCam.transform.position).normalized);
			
			// Does nothing if the camera is more than 3 units from the surface along the ray.
			if(Physics.Raycast(ray,out hit, rayLength))
			{
				Debug.Log("Texture Coord "+hit.textureCoord);
				// Unity returns a real texture coordinate only when the hit collider is a
				// MeshCollider; other colliders give zero.
				coordX = hit.textureCoord.x;
				coordY = hit.textureCoord.y;
				CoUISys.OcView = me;
			}
			
		}
	}
}
