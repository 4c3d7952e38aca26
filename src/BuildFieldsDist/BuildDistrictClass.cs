/*
 * Places a finished building on a field lot. The BuildThisHere constructor reads name and type
 * from a parsed JSON building and takes the lot's GameObject from the FieldsLots component on Json
 * Instructions. It instantiates a Resources prefab at that lot's position, raised by 0.45, with
 * the lot's rotation, and then hides the lot's renderer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MiniJSON2;

namespace BuildFieldsDist {
	public class BuildDistrictClass: MonoBehaviour{
		public class BuildThisHere{
			public BuildThisHere (IDictionary data, int lot){
				string name = (data["name"] as string);
				string level = (data["level"] as string);
				string type = (data["type"] as string);
				ArrayList fieldslots = new ArrayList();
				Debug.Log (data);

				string Granary = "Granary"; 
				string Latifundia = "Latifundia"; 

				string Main = "Main";
				string Exclu = "Exclusive:";


				Debug.Log (name);

				string prefab = string.Empty;

				string fieldslot = "FieldsLot" + lot;
				GameObject TheLots = GameObject.Find ("Json Instructions");
				FieldsLots GetTheLots = TheLots.GetComponent ("FieldsLots") as FieldsLots;
				fieldslots = GetTheLots.lots;

				Vector3 position = new Vector3 ();
				Quaternion rotation = new Quaternion ();
				// lot indexes the lots list directly, so it must be within that list's range.
				GameObject whichOne = fieldslots [lot] as GameObject;
				position = whichOne.transform.position;
				position [1] = position [1] + 0.45F;
				rotation = whichOne.transform.rotation;

				Debug.Log (whichOne.ToString ());

				//Works with less plot instructions to get s basic Building.
				if (name == Granary || type == Main) {
					prefab = "Prefabs/Complete Plots/Defaults/Rank 1 " + name;
				} else if (name == Latifundia || type == Exclu) {
					prefab = "Prefabs/Complete Plots/Exclusives/Rank 1 " + name;
				} else {
					prefab = "Prefabs/Complete Plots/Linked Rank 1/Rank 1 " + name;
				}

				//Loads the fully assembled building.
				GameObject theBuilding = Instantiate (Resources.Load (prefab), position, rotation) as GameObject;

				//Disables the renderer for assembly stages.
				var none = whichOne.GetComponent<Renderer> ().enabled = false;

			}	
		}
	}
}
