// Stand-in for MouseLook (Unity's standard assets): while enabled, each Update turns its object about Y
// with the "Mouse X" axis and about X with the "Mouse Y" axis.
using UnityEngine;

public class MouseLook : MonoBehaviour {
	const float sensitivity = 15f;

	void Update() {
		transform.Rotate(0f, Input.GetAxis("Mouse X") * sensitivity, 0f);
		transform.Rotate(-Input.GetAxis("Mouse Y") * sensitivity, 0f, 0f);
	}
}
