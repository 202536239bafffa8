/*
 * Fills the first VIP panel from VIP entry 0 with its description, function texts and reward
 * items, and sets the recharge button label from the player's vip_quest_id. At start the view
 * registers with PlayerManager as a listener for that property, so later changes relabel the
 * button through UpdatePlayerProperty. OnBack removes the registration before leaving. The button
 * requests the quest reward when the id is 40000 and otherwise leaves the view and opens recharge.
 */
using UnityEngine;

public class FirstVipViewScript : SceneViewer,com.think.data.cache.player.PlayerPropertyUpdater
{
	public UILabel[] labelItemInfos;
	public UILabel[] labelItemNums;
	public UILabel labelViewInfo;
	public UISprite[] spriteItems;

	public UILabel labelRecharge;
	private int quest_id;

	protected override void _OnStart()
	{
		base._OnStart ();
		
		// When no entry is returned, the only step that runs is the listener registration below.
		com.think.scene.VIP.Vip vip = com.think.scene.VIP.VipManager.instance.GetSceneVipItem(0);
		if(vip != null)
		{
			labelViewInfo.text = vip.VipDesc;
			int count = 0;
			if(vip.VipFunctions != null)
			{
				count = vip.VipFunctions.Count;
				for(int i = 0; i < count;i++)
				{
					Utils.SetActive(labelItemInfos[i].gameObject, true);
					labelItemInfos[i].text = vip.VipFunctions[i];
				}
			}
			if(vip.VipItems != null)
			{
				// Item names are also written into labelItemInfos from index 0, so when both lists
				// exist the item names replace the first function texts. Each array must hold at
				// least as many entries as its list.
				count = vip.VipItems.Count;
				for(int i = 0; i < count; i++)
				{
					Utils.SetActive(spriteItems[i].gameObject, true);
					Utils.SetActive(labelItemNums[i].gameObject, true);
					Utils.SetActive(labelItemInfos[i].gameObject, true);
					labelItemInfos[i].text = vip.VipItems[i].itemName;
					spriteItems[i].spriteName = System.Convert.ToString(vip.VipItems[i].itemIcon);
					labelItemNums[i].text = vip.VipItems[i].itemNum;
				}
				
			}
			
			quest_id =  System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.vip_quest_id));
			if(quest_id == 40000)
			{
				labelRecharge.text = "领取奖励";
			}
			else
			{
				labelRecharge.text = "立刻充值";
			}
		}
		// Registration comes after the first read so that later changes arrive through
		// UpdatePlayerProperty. OnBack removes it again.
		com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.vip_quest_id, this, true);
		
		
	}
	
	private void OnRecharge()
	{
		if(quest_id == 40000)
		{
			RequestFactory.GetQuestRequest(1,com.think.data.cache.task.TaskManager.TASK_VIP,40000);
		}
		else
		{
			OnBack();
			SceneManager.Instance.Recharge();
		}
		
		

	}
	
	private void OnVipDetail()
	{
		OnBack();
		SceneManager.Instance.loadScene(60076);
	}
	
	public override void OnBack()
	{
		com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.vip_quest_id, this);
		base.OnBack ();
	}

	protected override void EndViewTips()
	{
		base.Invoke("OnBack",3f);
	}

	public void UpdatePlayerProperty (com.think.data.cache.player.Property p, object value)
	{
		if(p == com.think.data.cache.player.Property.vip_quest_id)
		{
			quest_id = System.Convert.ToInt32(value);
			if(quest_id == 40000)
			{
				labelRecharge.text = "领取奖励";
			}
			else
			{
				labelRecharge.text = "立刻充值";
			}
		}
	}
}
