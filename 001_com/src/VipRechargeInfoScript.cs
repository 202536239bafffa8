/*
 * Shows the player's VIP level, recharge progress toward the given Vip's next-level gold and a
 * hint text, all computed when Vip is assigned.
 */
using UnityEngine;
using System.Text;
using com.think.scene.VIP;

public class VipRechargeInfoScript : MonoBehaviour
{
	public UISlider slider;
	public UILabel labelVipLv;
	public UILabel labelDesc;
	public UILabel labelVipNeedGold;
	
	readonly string VIP_TIP = "再充值#元宝，您将成为[fff000]VIP%[-]";
	private string VIP = "&";
	string GOLD = "#";
	string NEXT_VIP = "%";
	
	
	private com.think.scene.VIP.Vip vip;
	
	public com.think.scene.VIP.Vip Vip {
		get {
			return vip;
		}
		set {
			vip = value;

			int vipLevel = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.vipLvl));
			labelVipLv.text = System.Convert.ToString(vipLevel);

			int rechargeGold = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.pay_gold));

			StringBuilder builder = new StringBuilder();
			builder.Append(rechargeGold).Append("/").Append(vip.VipNextVipNeedGold);
			labelVipNeedGold.text = builder.ToString();
			// Reading Configs loads both VIP files. A player level equal to the last index is
			// treated as the cap.
			if(vipLevel == VipManager.instance.Configs.Count - 1)
			{
				labelDesc.text = "您已达VIP等级上限";
			}
			else
			{
				// The template gets # replaced by the remaining gold and % by the next level.
				// Example: level 2 with 300 paid and 1000 needed gives 700 and 3.
				labelDesc.text = GetTitle(VIP_TIP, System.Convert.ToString(vipLevel), System.Convert.ToString(vip.VipNextVipNeedGold - rechargeGold),
				                          System.Convert.ToString(vipLevel + 1));
			}
			
			
			// Progress ratio; for example, 300/1000 gives 0.3.
			slider.sliderValue = (float)rechargeGold/vip.VipNextVipNeedGold;
		}
	}
	
	private void OnRecharge()
	{
		SceneManager.Instance.loadScene (60080);
	}
	
	
	string GetTitle(string msg, string vipLevel, string gold, string vipNextLevel) {
		
		string temp =  msg;

		temp = temp.Replace(GOLD, gold);
		temp = temp.Replace(NEXT_VIP, vipNextLevel);
		return temp;
	}
}
