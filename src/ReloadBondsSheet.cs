/*
 * Declares a component with no fields or behavior.
 */
using UnityEngine;

public class ReloadBondsSheet : MonoBehaviour {
}
