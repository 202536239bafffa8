// Stand-in for NGUI's NGUITools: helpers for activation, layers, colliders, cameras and messages.
using System.Reflection;
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; i++) SetLayer(t.GetChild(i).gameObject, layer);
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>Every T on an active object of the scene.</summary>
	public static T[] FindActive<T>() where T : Component
	{
		System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
		foreach (Object o in Object.FindObjectsOfType(typeof(T)))
			if (((T)o).gameObject.activeInHierarchy) list.Add((T)o);
		return list.ToArray();
	}

	/// <summary>The first camera that draws the given layer.</summary>
	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		foreach (Camera cam in FindActive<Camera>())
			if ((cam.cullingMask & mask) != 0) return cam;
		return null;
	}

	/// <summary>Gives the object a box collider that covers its widgets.</summary>
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		if (go == null) return null;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
		return box;
	}

	/// <summary>Plays the clip on the UI camera's audio source (there is no sound output), which it returns.</summary>
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		UICamera cam = (UICamera)Object.FindObjectOfType(typeof(UICamera));
		if (cam == null || clip == null) return null;
		AudioSource source = cam.GetComponent<AudioSource>() ?? cam.gameObject.AddComponent<AudioSource>();
		source.pitch = pitch;
		source.PlayOneShot(clip, volume);
		return source;
	}

	/// <summary>SendMessage(functionName, arg) to target, when both are set (a method without a
	/// parameter takes it too; a null arg sends none).</summary>
	internal static void Send(GameObject target, string functionName, object arg)
	{
		if (target == null || string.IsNullOrEmpty(functionName)) return;
		if (arg == null) target.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
		else target.SendMessage(functionName, arg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Runs CallbackNotify() of a control's Notify: the game's FunctionNotify, a guide step waiting
	/// for that control (the class lives in the game's scripts, so the controls hold it as a
	/// MonoBehaviour).
	/// </summary>
	internal static void CallbackNotify(MonoBehaviour notify)
	{
		if (notify == null) return;
		MethodInfo m = notify.GetType().GetMethod("CallbackNotify", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
		if (m != null) m.Invoke(notify, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
