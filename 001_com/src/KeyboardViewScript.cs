/*
 * A numeric keypad builds a positive count, caps it at MaxBuyNum and shows the total cost as
 * Consume times the count. InitView must run after Transaction_Name, Target_Name and Resourse_Name
 * are set and before any key is pressed, because it copies them into the replacement table.
 * Confirming sends the count to objEventReceiver by SendMessage, using callWhenFinished as the
 * method name.
 */
using UnityEngine;
using System;

public class KeyboardViewScript : SceneViewer {

	protected string transaction_Name = null;
	protected string[] keys = null;
	protected string[] key_names = null;
	private int inputNum = 0;

	public string callWhenFinished = "OnInputNum";

	private string key_target = "S3";
	private string key_target_Num = "S2";
	private string key_Resour = "S5";
	private string key_Resour_Num = "S4";
	private string key_Transcation = "S1";
	/// <summary>
	/// The placeholders S1 to S5 are replaced by the entries of key_names, matched to keys in
	/// order.
	/// </summary>
	private string view_tip = "S1[29ff30]S2[-]S3\n需要[29ff30]S4[-]S5";

	public GameObject objEventReceiver{ get;set;}
	public float Consume {get;set;}
	public string Target_Name { get;set;}
	public string Resourse_Name { get;set;}
	public String Transaction_Name {
		set {
			transaction_Name = value;
			labelButtonName.text = transaction_Name;
		}
	}
	public int MaxBuyNum { get;set;}
	
	public UILabel labelInput,labelButtonName,labelInfo;

	public void InitView(){
		keys = new string[]{key_Transcation,key_target_Num,key_target,key_Resour_Num,key_Resour};
		key_names = new string[]{transaction_Name,"0",Target_Name,"0",Resourse_Name};
	}

	private void OnInputNum(int keyEvent)
	{
		int oriNum = inputNum;
		switch (keyEvent) { 
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
				// Keys 1 to 10 append the digits 0 to 9: with 12 entered, key 4 gives 123.
				inputNum = inputNum*10+(keyEvent-1);
			break;
		case 11:
			// Key 11 removes the last digit. Key 12 confirms only a count above 0 and returns
			// before the cap is applied.
			if(inputNum >= 10)
			{
				inputNum = inputNum/10;
			}else
			{
				inputNum = 0;
			}
			break;
		case 12:
			if(objEventReceiver)
			{
				if(inputNum > 0)
				{
					objEventReceiver.SendMessage(callWhenFinished,inputNum,SendMessageOptions.DontRequireReceiver);
					OnBack();
				}
				else
				{
					SceneManager.Instance.AddTips("数字必须大于0，退出请点击非键盘任意处");
				}
			}
			return;
		}
		if(inputNum > MaxBuyNum)
		{
			inputNum =  MaxBuyNum;
		}
		if(oriNum != inputNum)
		{
			labelInput.text = Convert.ToString(inputNum);
			labelInput.color = Color.white;
			// The info text is rebuilt only when the count changed, and for 0 only after a delete.
			// The cost is truncated: Consume 1.5 times a count of 3 gives 4.
			if(inputNum != 0 || keyEvent == 11)
			{
				key_names[1] = labelInput.text;
				int value = (int)( Consume * inputNum );
				key_names[3] = Convert.ToString(value);
				labelInfo.text = Utils.replace(view_tip,keys,key_names);
			}
		}
	}
}
