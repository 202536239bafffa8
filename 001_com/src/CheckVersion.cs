/*
 * Declares a component with no members beyond what MonoBehaviour provides.
 */
using UnityEngine;

public class CheckVersion : MonoBehaviour {
}
