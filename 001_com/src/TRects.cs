/*
 * Builds a grid transition on top of TItems. Init lays out xSize × ySize sprites that grow to fill
 * Screen and gives each a value. PlayForward and PlayBackward defer to the base class unless
 * isStepBy is set; in that case each call plays one value group and sends a callback once a
 * sequence ends.
 */
using UnityEngine;

public class TRects : TItems {
	

	
	private int value;
	private bool isGoon = true;
	
	protected override void Init ()
	{
		RemoveChildren(transform);
		int total = xSize * ySize;
		items = new Item[total];
		for(int i=0; i<total; i++)
		{
			GameObject go = Utils.getInst(gameObject, prefab);
			items[i] = new Item();			
			items[i].sprite = go.GetComponent<UISprite>();
			items[i].scale = go.GetComponent<TweenScale>();
		}
		
		// Cells are centered on the origin: Screen.x 960 with xSize 4 gives disX 240 and x
		// positions -360, -120, 120 and 360.
		float disX = Screen.x/xSize;
		float disY = Screen.y/ySize;
		for(int i=0; i<xSize; i++)
		{
			for(int j=0; j<ySize; j++)
			{
				Vector3 pos = items[i].sprite.transform.localPosition;
				pos.x = disX*i + disX/2 - Screen.x/2;
				pos.y = disY*j + disY/2 - Screen.y/2;
				pos.z = -1;
				
				int index =  i+j*xSize;
				items[index].Index = index;
				// Value 1+i+j is shared along each anti-diagonal, so step playback sweeps
				// diagonally out from the corner cell.
				items[index].Value = 1+j+i;
				items[index].sprite.transform.localPosition = pos;
				
				Vector3 start = new Vector3(0, 0, 1);
				items[index].sprite.transform.localScale = start;
				
				items[index].scale.duration = speed;
				items[index].scale.from = start;
				// Each cell grows from zero size to the full cell size over speed seconds.
				items[index].scale.to = new Vector3(disX, disY, 1);
				
				
			}
		}
		SortItem(); 
	}
	public override void PlayForward ()
	{
		if(items == null)
			Init();
		if(!isStepBy)
		{
			base.PlayForward ();
		}else{
			// Each call plays the next value. The call after the last value starts the backward
			// run and sends backwardFunctionName.
			if(isGoon)
			{
				value = getNextValue(value);
				PlayByValue(true, value, "PlayForwardWaitSecond");
				if(isLastValue(value))
				{	
					isGoon = false;
				}
			}else{
				
				isGoon = true;
				value+=10;
				PlayBackward();
				if(eventReceiver == null)
					eventReceiver = gameObject;
				if(!string.IsNullOrEmpty(backwardFunctionName))
				{
					eventReceiver.SendMessage(backwardFunctionName, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	public override void PlayBackward ()
	{
		if(items == null)
			Init();
		if(!isStepBy)
		{
			base.PlayBackward ();
		}else{
			if(isGoon)
			{
				value = getPrevValue(value);		
				
				PlayByValue(false, value, "PlayBackwardWaitSecond");
				if(isFirstValue(value))
				{
					isGoon = false;
				}
			}else{
				// Resets value to 0 and notifies forwardFunctionName; the receiver defaults to
				// this object.
				isGoon = true;
				value = 0;
				if(eventReceiver == null)
					eventReceiver = gameObject;
				if(!string.IsNullOrEmpty(forwardFunctionName))
				{
					eventReceiver.SendMessage(forwardFunctionName, SendMessageOptions.DontRequireReceiver);
				}	
			}
		}
	}
}
