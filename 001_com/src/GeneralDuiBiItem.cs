/*
 * Fills one row that compares two generals side by side. Assign GeneralSource and GeneralTarget
 * before the object is enabled: OnEnable runs Init, and Init does nothing while either is null.
 * Init fills in each side's name, fighting capacity, level, icon and stars, then wires up the
 * details button. That button passes both generals to the owning GeneralDuiBi.
 */
using UnityEngine;
using com.think.messages;

public class GeneralDuiBiItem : MonoBehaviour
{
	GeneralResponse generalSource;
	GeneralResponse generalTarget;
	
	public UILabel SourceName;
	
	public UILabel SourceZL;
	
	public UILabel SourceLV;
	
	public UISprite[] Starts1;
	
	public UISprite SourceIcon;
	
	public UILabel TargetName;
	
	public UILabel TargetZL;
	
	public UILabel TargetLV;
	
	public UISprite[] Starts2;
	
	public UISprite TargetIcon;
	
	public GameObject mBtnDetails;
	
	string iconName1;
	
	string iconName2;
	
	public GeneralResponse GeneralSource
	{
		get
		{
			return generalSource;
		}
		set
		{
			generalSource = value;
		}
	}
	
	public GeneralResponse GeneralTarget
	{
		get
		{
			return generalTarget;
		}
		set
		{
			generalTarget = value;
		}
	}
	
	public string IconName1
	{
		set
		{
			// The old icon is released only when a different name replaces it. Setting the same
			// name again just reapplies it to SourceIcon, and the first assignment has nothing to
			// release.
			if (iconName1 != null && !iconName1.Equals(value))
			{
				Utils.DelGeneralSpriteIcon(iconName1);
			}
			iconName1 = value;
			Utils.ChangeGeneralSpriteIcon(SourceIcon, iconName1);
		}
	}
	
	public string IconName2
	{
		set
		{
			if (iconName2 != null && !iconName2.Equals(value))
			{
				Utils.DelGeneralSpriteIcon(iconName2);
			}
			iconName2 = value;
			Utils.ChangeGeneralSpriteIcon(TargetIcon, iconName2);
		}
	}
	
	public GeneralDuiBi generalDuiBi {
		get;
		set;
	}
	
	public void Init()
	{
		if (GeneralSource == null || GeneralTarget == null)
		{
			return;	
		}
		
		SourceName.text = GeneralSource.Name;
		SourceZL.text = GeneralSource.General_fighting_capacity + "";
		SourceLV.text = GeneralSource.Level + "";
		IconName1 = GeneralSource.Icon + "";
		SetStar(Starts1,GeneralSource.Star_lvl);
		
		TargetName.text = GeneralTarget.Name;
		TargetZL.text = GeneralTarget.General_fighting_capacity + "";
		TargetLV.text = GeneralTarget.Level + "";
		IconName2 = GeneralTarget.Icon + "" ;
		SetStar(Starts2,GeneralTarget.Star_lvl);
		
		UIEventListener.Get(mBtnDetails).onClick = GotoView3;
	}
	
	/// <summary>
	/// Does nothing if the row was never linked to a GeneralDuiBi. Both generals are copied over
	/// before GotoView3 is called, so that view works on the pair this row shows.
	/// </summary>
	void GotoView3(GameObject go)
	{
		if (generalDuiBi==null)
		{
			return;	
		}
		generalDuiBi.GeneralSource = GeneralSource;
		generalDuiBi.GeneralTarget = GeneralTarget;
		
		generalDuiBi.GotoView3();
	}
        
	  /// <summary>
      /// 设置星级
      /// </summary>
      /// <param name='starts'>
      /// Starts 星星列表
      /// </param>
      /// <param name='num'>
      /// Number 显示几颗
      /// </param>
      private void SetStar(UISprite[] starts,int num){
		  // Always touches indices 0 to 4, so each star array needs at least five sprites. For num
		  // = 3, slots 0-2 get the first sprite name and slots 3-4 the second; num of 0 or less
		  // gives every slot the second.
		  for(int i=0;i<5;i++){
			  if(i<num){
				starts[i].spriteName="10210";
			} else{
				starts[i].spriteName="10209";
			}
		  }
      }
	
	void OnEnable()
	{
		Init();
	}
}
