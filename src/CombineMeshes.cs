/*
 * An empty component whose attributes make Unity add a MeshRenderer and MeshFilter when it is
 * attached.
 */
using UnityEngine;
 
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]

public class CombineMeshes : MonoBehaviour
{
}
