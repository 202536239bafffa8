/*
 * Moves a guide marker to Target and shows a GuideItem's message in its label; direction holds one
 * of four Direction values.
 */
using com.think.manager.guide;
using UnityEngine;

public class GuideViewScript : MonoBehaviour
{
	public Direction direction;

	public UILabel labelMsg;

	public Vector3 Target
	{
		set
		{
			base.transform.localPosition = value;
		}
	}

	public GuideItem GuideItem
	{
		set
		{
			labelMsg.text = value.Message;
		}
	}

	public enum Direction
	{
		Left,
		Right,
		Up,
		Down
	}
}
