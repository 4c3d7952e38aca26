/*
 * Turns one parsed JSON building object into a log line naming its level, building name and owner,
 * read from the rank, building_name and owner_name keys.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


namespace BuildHere1
{
	public class BuildingFromJson : MonoBehaviour
	{
		public class BuildThisHere{
			
			public BuildThisHere(IDictionary data){
				object id = data ["id"];
				object rank = data ["rank"];
				object ownID = data ["own_id"];
				object buildingName = data ["building_name"];
				object ownerName = data ["owner_name"];
				Debug.Log ("This is a level " + rank + " " + buildingName + ". It is owned by " + ownerName + ".");
			}
		}
	}
}
