using UnityEngine;

/// <summary>
/// The online login on the "OVRCameraRig" object, which OcMultiEnterWorld looks up.
/// </summary>
public class OcMultiLogin : MonoBehaviour {
}
