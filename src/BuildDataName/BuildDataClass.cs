/*
 * Pulls an ID and an owner substring out of raw building text at fixed offsets and only logs them.
 */
using System;
using UnityEngine;
using MiniJSON2;
namespace BuildDataName{
	public class BuildDataClass: MonoBehaviour{
		public class BuildData{

			public BuildData (string data){
				int idindex = data.IndexOf ("id") + 4;
				int endex = data.IndexOf ("owner") - 13;
				// Substring's second argument is a length, so endex counts characters from
				// idindex.
				string targid = data.Substring (idindex, endex);
				int nameindex = data.IndexOf ("name") + 7;
				int ownindex = data.IndexOf ("\"},") - 38;
				string targname = data.Substring (nameindex, ownindex);

				Debug.Log ("This building's ID is " + targid + " and it's owner is " + targname + ".");

			}

		}

	}
}
