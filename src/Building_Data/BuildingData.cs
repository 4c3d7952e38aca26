/*
 * Holds a building's display data, scene references and IDs as inspector-editable fields. Five
 * seconds after Start, it sends its dID to every component on the same object through a Set_dID
 * message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Building_Data
{
	public class BuildingData : MonoBehaviour	
	{

		public GameObject thisBuilding;

		public int dataLevel;
		public int dataID;
		public string dataName;
		public string dataOwner;

		public string lvlString;
		public string nameString;
		public string ownerString;
		public string urlString;

		public GameObject showName;
		public GameObject showLvl;
		public GameObject showOwner;

		public int settFlagID;
		public int distFlagID;
		public int ownerFlagID;

		public int Lot;
		public string district;
		public int dID;

		public bool stringNow;
		
		public Transform findButton;

		public GameObject webButton;

		public GameObject coView;

		public GameObject player;

		public float distance;

		public bool onlyOnce;
		
		
		void Start(){
			thisBuilding = this.gameObject;
			StartCoroutine (WaitAndSend ());
		}
		
		public System.Collections.IEnumerator WaitAndSend(){
			// The value sent is whatever dID holds after five seconds of scaled game time, not its
			// value when Start ran.
			yield return new WaitForSeconds(5);
			thisBuilding.gameObject.SendMessage("Set_dID", dID);
			
			
		}
		
		
	}
}
