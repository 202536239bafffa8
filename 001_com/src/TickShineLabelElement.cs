/*
 * Tints a UILabel while it blinks: OnStart caches the label's color, OnUpdate applies shineColor,
 * and OnEnd restores the cached color.
 */
using UnityEngine;

public class TickShineLabelElement : TickShineElement {
	private UILabel label;
	private Color cachedColor;
	public Color shineColor = Color.yellow;
	
	protected override void OnStart () {
		base.OnStart ();
		// This is an exact type match, so a widget whose type derives from UILabel fails the test.
		if(widget.GetType() == typeof(UILabel)){
			if(label == null){
				label = widget as UILabel;
			}
			cachedColor = label.color;
		}else{
			Logger.Error("TickShineLabelElement:::OnStart::Error::type error" + widget);
		}
	}

	protected override void OnUpdate () {
		base.OnUpdate ();
		label.color = shineColor;
	}
	public override void OnEnd(){
		base.OnEnd();
		label.color = cachedColor;
	}

}
