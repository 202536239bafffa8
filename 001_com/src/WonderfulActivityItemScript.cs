/*
 * One row of the activity list: setting Response fills the name and makes the parent the
 * radio-button root, so checking one row unchecks its siblings; selecting the row forwards it to
 * mView.
 */
using UnityEngine;
using com.think.messages;

public class WonderfulActivityItemScript : MonoBehaviour
{

	private QuestResponse response;
	public WonderfulActivityViewScript mView;
	public UICheckbox checkBox;
	public  UILabel labelActivityName;
	public QuestResponse Response{
		get{
			return response;
		}
		set{
			response=value;
			Init();
		}
	}

	private void Init(){
		checkBox.radioButtonRoot=gameObject.transform.parent.transform;
		labelActivityName.text=response.QuestName;
	}

	public bool IsFirst{
		set{
			checkBox.isChecked=value;
		}
	}
	private void OnSelectActive(){
		mView.OnSelectActive(this);
	}

}
