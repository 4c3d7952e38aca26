/*
 * Acts as a hover or walk-in button for the test-server scene. Entering its trigger or pointing
 * the mouse at it activates the label, shows this object and sets triggered. Update loads
 * "TestServerViewer" on a primary-button release while triggered holds.
 */
using UnityEngine;
using System.Collections;


	public class Main_TestServer : MonoBehaviour
	{
		
		public GameObject label;
		public bool triggered;
		public string labelText;
		public string buildingName;
		
		// Use this for initialization
		void Start () {
			labelText = label.GetComponent<TextMesh>().text;
			GetComponent<Renderer>().enabled = false;
			
			StartCoroutine ("TurnOffInfo");
		}
		
		public void OnTriggerEnter(Collider other){
			label.SetActive(true);
			// buildingName is shown before it becomes "Play on TestServer?", so the first entry
			// shows the inspector value and later entries show the fixed prompt.
			label.GetComponent<TextMesh>().text = buildingName;
			triggered = true;
			GetComponent<Renderer>().enabled = true;
			buildingName = "Play on TestServer?";
		}
		
		/// <summary>
		/// Unlike OnMouseExit, leaving the trigger keeps the renderer enabled, so only the click
		/// gate closes.
		/// </summary>
		public void OnTriggerExit(Collider other){
			triggered = false;
		}
		
		public void OnMouseEnter(){
			label.SetActive(true);
			label.GetComponent<TextMesh>().text = buildingName;
			triggered = true;
			GetComponent<Renderer>().enabled = true;
			buildingName = "Play on TestServer?";
		}
		public void OnMouseOver(){
			label.GetComponent<TextMesh>().text = buildingName;
			label.SetActive(true);
			triggered = true;
			GetComponent<Renderer>().enabled = true;
			buildingName = "Play on TestServer?";
		}
		
		public void OnMouseExit(){
			triggered = false;
			GetComponent<Renderer>().enabled = false;
		}
		
		public IEnumerator TurnOffInfo(){
			yield return new WaitForSeconds (2);
			
		}
		
		void Update(){
			
			if (triggered)
			{
				if (Input.GetMouseButtonUp (0))
				{
					Application.LoadLevel ("TestServerViewer");
				}
			}
		}
		
	} 
