// Stand-in for NGUI's UICamera: the camera that takes input; which layers it sends events to and
// the last hit (set by whoever delivers the input).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static RaycastHit lastHit;

	public LayerMask eventReceiverMask = -1;
}
