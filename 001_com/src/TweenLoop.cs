/*
 * Moves the object around the positions array using one TweenPosition per leg. Start runs the
 * first leg, and each finished tween calls OnNext again for the following leg.
 */
using UnityEngine;

public class TweenLoop : MonoBehaviour
{
    public Vector3[] positions;

    public float duration = 0.5f;

    private int index;

    void Start()
    {
        OnNext();
    }

    private void OnNext()
    {
        Vector3 from = positions[index];

        int nextIndex = index + 1;

        // After the last point the leg returns to positions[0]; with three points, index 2 tweens
        // back to index 0.
        Vector3 to = (nextIndex) < positions.Length ? positions[nextIndex] : positions[0];


		TweenPosition tp = GetComponent<TweenPosition>();
		if (tp)
		{
			// The previous tween is removed so a single TweenPosition drives each leg.
			DestroyImmediate(tp);
		}
		tp = gameObject.AddComponent<TweenPosition>();
		tp.from = from;
		tp.to = to;
		tp.duration = duration;
		tp.eventReceiver = gameObject;
		tp.callWhenFinished = "OnNext";

        index++;
        if (index >= positions.Length)
        {
            index = 0;
        }
    }
}
