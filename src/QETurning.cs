/*
 * Rotates this object about its own Y axis while Q or E, or the public pressL and pressR flags,
 * are held.
 */
using UnityEngine;

public class QETurning : MonoBehaviour
{
    public GameObject player;
    
    public float speed = 180.0f;

	public bool pressL, pressR;

	
    private float left, right;
	
	// Use this for initialization
	void Start ()
    {
        player = GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	void Update ()
    {
        left = 0;
        right = 0;
		
		if(pressL){left = 1;}
		if(pressR){right = 1;}
        
        
		if (Input.GetKey(KeyCode.Q)){left = 1;}
        if (Input.GetKey(KeyCode.E)){ right = 1; }
        
		    
        // Holding both cancels out; E alone at speed 180 and a 0.02 s frame turns 3.6 degrees.
        transform.Rotate(new Vector3(0,(right*speed - left*speed)* Time.deltaTime, 0), Space.Self);
	}
}
