/*
 * Slider dialog that converts gold or tokens into knowledge (types 3 and 4), or exchanges scrolls
 * through the store (type 5). ButType sets the balance and ratio, the slider picks an amount, and
 * OnBuy sends the request and closes the dialog.
 */
using UnityEngine;
using System;
using com.think.data.cache.player;

public class TechniqueBuyViewScript : SceneViewer {
	
	public UILabel labelTitle;
	public UILabel labelInfo;
	public UISlider slider;
	
	private int techniqueNum;
	private float playerHB;
	private byte buyType;
	private string target;
	
	private string MONEY = "%";
	private string FOOD = "&";
	private string TARGETN = "@";
	private string info = "花费[e2e2e2]%[-]军令，购买[71c800]&[-]@";
	private string info2 = "花费[e2e2e2]%[-]秘笈残卷，兑换[71c800]&[-]@";
	
	public int Ratio { get; set; }
	
	public int InstanceID { get; set; }
	
	public byte ButType
	{
		get
		{
			return buyType;
		}
		set
		{
			buyType = value;
			// Types 3 and 4 read the balance and ratio. Type 5 caps the amount at 100, and its
			// title is set only when Target is assigned after ButType.
			if(buyType == 3)
			{
				playerHB = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
				Ratio = GameCache.playerStrategy.Gold_ratio;
				Target = "知识";
			}
			else if(buyType == 4)
			{
				playerHB = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
				Ratio = GameCache.playerStrategy.Token_ratio;
				Target = "知识";
			}
			else if(buyType == 5)
			{
				playerHB = 100f;
			}
		}
	}
	
	public string Target
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
			if(buyType == 5)
			{
				labelTitle.text = target + "兑换";
			}
		}
	}
	
	private void OnSliderChangeBuy(float mStepValue)
	{
		// The amount is the balance times the slider fraction, truncated: 250 at 0.4 gives 100.
		// Types 3 and 4 cost that amount and yield amount × Ratio; type 5 costs amount × Ratio and
		// yields the amount.
		int num = (int)(playerHB * mStepValue);
		techniqueNum = num;
		if(buyType == 3 || buyType == 4)
		{
			labelInfo.text = replace(info, num, num * Ratio, Target);
		}
		else if(buyType == 5)
		{
			labelInfo.text = replace(info2, num * Ratio, num, Target);
		}
	}
	
	private string replace(string templete, int token, int money, string target)
	{
		string str = templete;
		str = str.Replace(MONEY, Convert.ToString(token));
		str = str.Replace(FOOD, Convert.ToString(money));
		str = str.Replace(TARGETN, target);
		return str;
	}
	
	private void OnBuy()
	{
		if(buyType == 3 || buyType == 4)
		{
			RequestFactory.SendPlayerStrategyRequest(ButType, 0, techniqueNum);
		}
		else if(buyType == 5)
		{
			// The byte cast holds because type 5 caps the amount at 100.
			RequestFactory.SendStoreRequest(2, InstanceID, (byte)techniqueNum);
		}
		OnBack();
	}
	
	private void OnMax()
	{
		slider.sliderValue = 1f;
	}
}
