/*
 * Each frame, casts a ray from the mouse through the player camera. It logs the name of the first
 * object hit within 100 units whenever that object differs from the last one hit.
 */
using UnityEngine;

public class WhatMouseHits : MonoBehaviour {

    public Ray mouseRay;
    public GameObject playerCamObj;
    public Camera playerCam;
    public GameObject hitThing;
    public string hitName;
    public RaycastHit hit;
    
	// Use this for initialization
	void Start () {
        // Requires an object named exactly "Player Camera" with a Camera component to exist at
        // start.
        playerCamObj = GameObject.Find("Player Camera");
        playerCam = playerCamObj.GetComponent<Camera>();
	
	}
	
	// Update is called once per frame
	void Update () {
        mouseRay = playerCam.ScreenPointToRay(Input.mousePosition);
        if(Physics.Raycast(mouseRay, out hit,100)){
            Debug.DrawLine(mouseRay.origin, hit.point);
            // A miss leaves hitThing unchanged, so moving off an object and back onto it logs
            // nothing.
            if(hitThing != hit.transform.gameObject) {
                hitName = hit.transform.name;
                Debug.Log("Hit new " + hitName);
                hitThing = hit.transform.gameObject;
            };
        }
	}
}
