using UnityEngine;

/// <summary>
/// Marks the main camera for TimeOfDay, which looks it up there.
/// </summary>
public class t_change : MonoBehaviour {
}
