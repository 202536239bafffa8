/*
 * Shows one businessman entry: assigning Response fills the name, money and icon, with the icon
 * fully opaque when IsLight is set and at 0.2 alpha otherwise. CloseShangRen and OpenShangRen
 * switch between those two alphas. A press sends an ordnance request carrying the entry's Index.
 */
using System;
using com.think.messages;
using UnityEngine;
public class WeiPaiShangRenInfoScript : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelMoney;
    public UISprite scriptIcon;
	private OrdnanceBusinessmanResponse response;
    public GameObject parent;
    public OrdnanceBusinessmanResponse Response
	{
		get{return response;}
		set{
			response = value;
			Init();
		}
	}
	
	private void Init()
	{
		NGUITools.SetActive(labelName.gameObject, true);
		NGUITools.SetActive(labelMoney.gameObject, true);
        labelName.text = response.Name;
        labelMoney.text = Convert.ToString(response.Money);
        Utils.ChangeGeneralSpriteIcon(scriptIcon, Convert.ToString(response.Icon));
        scriptIcon.alpha = response.IsLight ? 1 : 0.2f;
	}

    public void CloseShangRen()
    {
        scriptIcon.alpha = 0.2f;
    }
    public void OpenShangRen()
    {
        scriptIcon.alpha = 1f;
    }

    private void OnPressWeiPai()
    {
        if (response != null)
        {
            RequestFactory.SendPlayerOrdnanceRequest(0, response.Index, 0, 0, 0, false, 0, 0);
        }
    }

}
