/*
 * Switches the game to windowed mode as soon as this component wakes.
 */
using UnityEngine;

public class ToggleFullscreenBuild : MonoBehaviour
{
    void Awake(){
		Screen.fullScreen = false;
	}
}
