/*
 * Pans this transform opposite to each drag delta once the map viewer reports viewMoveInit. It
 * clamps the result to x in ±346 and y in ±286.
 */
using UnityEngine;

public class CaneraMove : DraggableItem {
	public CountryFightMapViewer MapView;
	public Transform boyT;



	private void OnDrag(Vector2 delta)
	{
		if(MapView.viewMoveInit)
		{
			transform.localPosition -= (Vector3)delta;
			Vector3 pos = transform.localPosition;
			// A drag that would reach x = 400 is pulled back to 346, so the view stops at the
			// edge.
			if(pos.x > 346)
			{
				pos.x = 346;
			}
			else if(pos.x < -346)
			{
				pos.x = -346;
			}
			
			if(pos.y > 286)
			{
				pos.y = 286;
			}
			else if(pos.y < -286)
			{
				pos.y = -286;
			}
			transform.localPosition = pos;
		}
	}
}
