using UnityEngine;

public static class AutoAnchorCameraTool {
	/// <summary>
	/// Finds the component of the given type on the object or on its nearest parent.
	/// </summary>
	public static T FindInParents<T>(GameObject go) where T : Component {
			if (go == null) {
				return (T)null;
			}
			
			var comp = go.GetComponent<T>();

			if (comp == null) {
				 var t = go.transform.parent;
				 while (t != null && comp == null) {
					comp = t.gameObject.GetComponent<T>();
					t = t.parent;
				}
			}
			return (T)comp;
		}

		/// <summary>
		/// Given an object and a layer, returns the camera that renders this object.
		/// Keep in mind that this function is slow, and should not be used every frame!
		/// </summary>

		static public Camera FindCameraForLayer (int layer)
		{
			// layer must be 0 to 31 to fit the 32-bit culling mask.
			int layerMask = 1 << layer;
			Camera[] cams = NGUITools.FindActive<Camera>();

			// Returns the first active camera whose culling mask includes the layer, in the order
			// NGUITools gives them.
			for (int i = 0, imax = cams.Length; i < imax; ++i)
			{
				Camera cam = cams[i];
				if ((cam.cullingMask & layerMask) != 0) return cam;
			}
			return null;
		}
}
