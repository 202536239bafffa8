using System.Collections.Generic;
using com.think.data.cache.cd;
using com.think.data.cache.friend;
using com.think.data.cache.package;
using com.think.manager.message;
using com.think.messages;
using Thrift.Protocol;
using UnityEngine;
using Xunit;

// The caches, fed as responseParser feeds them; the screens are their prefabs' templates,
// registered as their Start registers them.
public class CacheTests
{
	private static T Screen<T>(string prefabText) where T : Component
	{
		return Resources.BuildPrefab(typeof(T).Name, prefabText).GetComponent<T>();
	}

	[Fact]
	public void ACoolDownCountsDownAndItsScreenSeesTheEnd()
	{
		CDListItemViewer screen = Screen<CDListItemViewer>("CDListItemViewer");
		screen.cdType = 120;
		CDTimeManager.instance.regist(screen);
		// ResType_CdTime
		CDTimeManager.instance.UpdateCDTimeResponse(new CDTimeResponse { Type = 120, Id = 1, CdTime = 2, Desc = "ready" });
		Assert.Equal(Utils.GetDurationTimeString(2), screen.labelTime.text);
		Assert.False(CDTimeManager.instance.CanUseCDTimeByType(120));

		// SecondUpdater's call, once a second
		CDTimeManager.instance.OnUpdate();
		Assert.Equal(Utils.GetDurationTimeString(1), screen.labelTime.text);
		CDTimeManager.instance.OnUpdate();
		Assert.Equal("ready", screen.labelTime.text);
		Assert.False(screen.button.gameObject.activeSelf);
		Assert.True(CDTimeManager.instance.CanUseCDTimeByType(120));
		CDTimeManager.instance.unregist(screen);
	}

	private static BagResponse Charm(int instance, short index, int nums)
	{
		ItemDetailResponse detail = new ItemDetailResponse { ItemId = 4001, SingleGoodsType = 4 };
		return new BagResponse { InstanceID = instance, Index = index, ItemId = 4001, Nums = nums, ItemDetail = detail };
	}

	[Fact]
	public void BagResponsesChangeWhatTheBagScreenCounts()
	{
		GeneralStarSynthesisViewer screen = Screen<GeneralStarSynthesisViewer>("GeneralStarSynthesisViewer");
		screen.synthesisInfo = Screen<GeneralStarSynthesisInfo>("GeneralStarSynthesisInfo");
		PackageManager.instance.regist(screen);
		// ResType_PlayerBag: the player's bag
		PackageManager.instance.InitBagList(new PlayerBagResponse { General_id = 0, BagList = new List<BagResponse> { Charm(1, 0, 2) } });
		// ResType_BagUpdate: a second stack
		PackageManager.instance.UpdateBagResponse(Charm(2, 1, 3));
		Assert.True(screen.IsInvoking("GetLuckyCharmNum"));
		screen.GetLuckyCharmNum();
		Assert.Equal("5", screen.synthesisInfo.labelNumLucky.text);

		// ResType_PlayerBagItemUpdate: the first stack is gone
		PackageManager.instance.UpdateBagPackageItem(new PlayerBagItemUpdateResponse { Type = 2, BagResponse = Charm(1, 0, 2) });
		screen.GetLuckyCharmNum();
		Assert.Equal("3", screen.synthesisInfo.labelNumLucky.text);
		Assert.Equal(3, Utils.FindGoodsCountInPackage(4001));
		screen.CancelInvoke();
		PackageManager.instance.unregist(screen);
	}

	[Fact]
	public void AFollowReachesThePlayerPanel()
	{
		// the general icon it shows is kept under the Game scene's root
		GameObject root = (GameObject)UnityEngine.Object.Instantiate(Resources.BuildPrefab("UI Root", "SceneManager"));
		SceneManager.Instance.defaultSceneId = 0;
		PlayerDetailInfo panel = Screen<PlayerDetailInfo>("PlayerDetailInfo");
		// an icon of its own: the icon cache outlives the games of other test classes
		panel.Response = new QueryPlayerDetailResponse { User_id = 77, Name = "Liu", Icon = 77 };
		FriendManager.instance.regist(panel, false);
		// ResType_FriendListResponse, then ResType_FriendResponse: now followed
		FriendManager.instance.InitFriendList(new List<FriendResponse>(), 0);
		FriendManager.instance.Response = new FriendResponse { User_id = 77, UserName = "Liu", FriendType = 0 };
		Assert.Equal("已关注", panel.labelGuanZhu.text);
		Assert.Equal(1, FriendManager.instance.FriendNum);

		// unfollowed
		FriendManager.instance.Response = new FriendResponse { User_id = 77, UserName = "Liu", FriendType = 5 };
		Assert.Null(FriendManager.instance.GetFriendByUserId(77));
		FriendManager.instance.unregist(panel);
		UnityEngine.Object.DestroyImmediate(root);
	}

	[Fact]
	public void ShortMessagesReachTheMessageButton()
	{
		ShortMsgBtnScript button = Screen<ShortMsgBtnScript>("ShortMsgBtnScript");
		MessageManager.instance.regist(button);
		// the messages a game of another test class left in the box count too
		int kept = button.mMsgCnt.text == "" ? 0 : int.Parse(button.mMsgCnt.text);
		Box box = new Box();
		MessageManager.instance.regist(box);
		// ResType_ShortMsg, then ResType_ShortMsgList
		MessageManager.instance.acceptMessage(MessageType.SHORTMSG, new ShortMsgResponse { MsgID = 1, MsgContent = "hello" });
		Assert.Equal((kept + 1).ToString(), button.mMsgCnt.text);
		MessageManager.instance.acceptMessage(MessageType.SHORTMSG, new List<TBase> { new ShortMsgResponse { MsgID = 2 }, new ShortMsgResponse { MsgID = 3 } });
		Assert.Equal((kept + 3).ToString(), button.mMsgCnt.text);
		MessageManager.instance.unregist(button);
		MessageManager.instance.unregist(box);
		// the box is left as it was, for the games of other test classes
		box.Items.RemoveRange(0, kept);
		box.Items.ForEach(MessageManager.instance.removeMessage);
	}

	private class Box : MessageListener
	{
		public readonly List<MessageItem> Items = new List<MessageItem>();

		public MessageType getMessageType()
		{
			return MessageType.SHORTMSG;
		}

		public void OnMessage(MessageItem message)
		{
			Items.Add(message);
		}
	}
}
