/*
 * Exercises the shop, recharge, VIP, help, exit and sound screens from the main city. All tests in
 * the class share one GameFixture, which xUnit creates once for the class. Each test issues Host
 * commands through game.Run, reads labels with game.Text and reads dialogs with game.Dialog. It
 * then backs out to the main city, because the next test starts wherever this one left the client.
 * The shared collection name with LoginTests keeps the two classes from running at the same time.
 */
using com.think.data.cache.package;
using UnityEngine;
using Xunit;

// The shop, recharge, VIP, help and exit jobs through the host, from the main city.
[Collection("SocketClient")]
public class ShopTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public ShopTests(GameFixture game)
	{
		this.game = game;
	}

	private void CloseDialog()
	{
		// Checks for an open dialog first, so a call when none is shown does nothing.
		if (game.Dialog() != null)
		{
			game.Run("click MessageViewScript(Clone)/OnClose");
		}
	}

	[Fact]
	public void TheShopSellsGoodsIntoTheBagForTheirPriceAndWarnsOfTooLittleGold()
	{
		game.Run("click MainUI(Clone)/bottomButtons2");
		Assert.Equal("热卖商品", game.Text("ShopView(Clone)/labelType"));
		Assert.Equal("经验丹", game.Text("ShopView(Clone)/gridItem/ShopItem(Clone)/labelName"));
		// The gold is read before buying, so the price can be checked as a difference whatever
		// gold the player holds.
		string gold = game.Text("ShopView(Clone)/labelGold");

		// the goods' details, then one bought through the number panel at its sale price
		game.Run("click ShopItem(Clone)/OnInfomation");
		Assert.Equal("经验丹", game.Text("ShopItemInfomationView(Clone)/labelName"));
		game.Run("click ShopItemInfomationView(Clone)/OnBack", "click ShopItem(Clone)/OnBuy");
		Assert.Equal("购买经验丹", game.Text("ShopNumBuyPanelScript(Clone)/mShopTitle"));
		// mShopPrice2 reads 150, the price of ten at 15 each, which mBuy2 tries later; mBuy1 buys
		// one, so the gold label must drop by 15.
		Assert.Equal("150", game.Text("ShopNumBuyPanelScript(Clone)/mShopPrice2"));
		game.Run("click ShopNumBuyPanelScript(Clone)/mBuy1");
		Assert.Equal((int.Parse(gold) - 15).ToString(), game.Text("ShopView(Clone)/labelGold"));
		// The bag looked up with owner id 0 must now hold the bought goods, found by name.
		Assert.Contains(PackageManager.instance.GetPackageItemByOwnerUserId(0).Bags, g => g.Response.ItemDetail.GoodsName == "经验丹");

		// ten cost more gold than the player has
		game.Run("click ShopItem(Clone)/OnBuy", "click ShopNumBuyPanelScript(Clone)/mBuy2");
		Assert.Equal("元宝不足", game.Dialog());
		CloseDialog();
		game.Run("click ShopView(Clone)/OnBack");
		// Text gives null once the shop is gone, so null here proves that OnBack closed it.
		Assert.Null(game.Text("ShopView(Clone)/labelType"));
	}

	[Fact]
	public void TheBagsShopBuysASoldItemBackForItsPrice()
	{
		game.Run("click MainUI(Clone)/bottomButtons0", "click PackageViewScript(Clone)/OnShop");
		// The row path is kept in a constant because the label, button and absence checks all use
		// it.
		const string row = "ShopViewScript(Clone)/grid/ShopItemScript(Clone)";
		Assert.Equal("旧木剑", game.Text(row + "/labelName"));
		Assert.Equal("回购", game.Text(row + "/labelBuyName"));
		int money = int.Parse(game.Text("ShopViewScript(Clone)/labelMoney"));
		game.Run("click " + row + "/OnBuy");
		// The buy-back costs 50 money, checked as a difference. The row then vanishes, so the item
		// can be bought back only once.
		Assert.Equal((money - 50).ToString(), game.Text("ShopViewScript(Clone)/labelMoney"));
		Assert.Null(Host.Find(row));
		game.Run("click ShopViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ShopViewScript(Clone)"));
	}

	[Fact]
	public void TheSecretShopExchangesItsGoodsForFragmentsAndWarnsOfTooFew()
	{
		game.Run("click MainViewScript(Clone)/OnFunctionList", "click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#9");
		Assert.Equal("孙子兵法", game.Text("ShopCheatsViewScript(Clone)/grid/ShopItemScript(Clone)/labelName"));
		Assert.Equal("兑换", game.Text("ShopCheatsViewScript(Clone)/grid/ShopItemScript(Clone)/labelBuyName"));
		game.Run("click ShopItemScript(Clone)/OnBuy");
		Assert.Equal("孙子兵法兑换", game.Text("TechniqueBuyViewScript(Clone)/labelTitle"));
		// none chosen on the slider
		game.Run("click TechniqueBuyViewScript(Clone)/OnBuy");
		Assert.Equal("请选择购买数量", game.Dialog());
		CloseDialog();
		// all a hundred: more fragments than the player has
		game.Run("click ShopItemScript(Clone)/OnBuy", "click TechniqueBuyViewScript(Clone)/OnMax");
		// The slider's maximum shows 500 fragments for 100 books, that is 5 each, with colour
		// codes around both numbers.
		Assert.Equal("花费[e2e2e2]500[-]秘笈残卷，兑换[71c800]100[-]孙子兵法", game.Text("TechniqueBuyViewScript(Clone)/labelInfo"));
		game.Run("click TechniqueBuyViewScript(Clone)/OnBuy");
		Assert.Equal("秘笈残卷不足", game.Dialog());
		CloseDialog();
		game.Run("click ShopCheatsViewScript(Clone)/OnBack");
		Assert.Null(game.Text("ShopCheatsViewScript(Clone)/grid/ShopItemScript(Clone)/labelName"));
	}

	[Fact]
	public void RechargeByCardIsAnsweredUnpaidAndLeavesTheGoldAndTheHistoryEmpty()
	{
		// The gold is read before paying, so it can be compared after the unpaid answer.
		string gold = game.Text("MainUI(Clone)/labelGold");
		game.Run("click MainUI(Clone)/OnRecharge", "click FirstVipViewScript(Clone)/OnRecharge");
		Assert.Equal("神州行充值卡", game.Text("PayViewer(Clone)/grid/PayMenuItem(Clone)/labelName"));
		// The rate shows 10 yuan to 100 gold, inside a colour code.
		Assert.Equal("10元可兑换[ff2400]100[-]个元宝", game.Text("PayViewer(Clone)/labelRate"));
		// no card number: the client's own tip
		game.Run("click PayViewer(Clone)/OnPay");
		Assert.Equal("充值卡卡号和密码不能为空", game.Text("PayViewer(Clone)/tipPay/TipScript(Clone)/label"));
		// Card number and password are both filled before OnPay; the server answers with a
		// not-yet-credited notice in a dialog.
		game.Run("input PayViewer(Clone)/inputCardNo 1234567890", "input PayViewer(Clone)/inputPassword 9876", "click PayViewer(Clone)/OnPay");
		Assert.Equal("充值卡10元未到账，请稍后查看充值记录", game.Dialog());
		CloseDialog();
		Assert.Equal(gold, game.Text("MainUI(Clone)/labelGold"));

		game.Run("click PayViewer(Clone)/OnPayHelp");
		Assert.Equal("神州行充值卡", game.Text("PayHelpViewer(Clone)/labelTitle"));
		game.Run("click PayHelpViewer(Clone)/OnBack", "click PayViewer(Clone)/OnPayLog");
		Assert.NotNull(Host.Find("PayLogViewer(Clone)"));
		// The payment log opens with no entries, since the card payment was never credited.
		Assert.Null(Host.Find("PayLogViewer(Clone)/grid/PayLogItem(Clone)"));
		game.Run("click PayLogViewer(Clone)/OnBack", "click PayViewer(Clone)/OnBack");
		Assert.Null(Host.Find("PayViewer(Clone)"));
	}

	[Fact]
	public void TheFirstRechargeOfferShowsItsGiftAndLeadsToRecharge()
	{
		game.Run("click MainUI(Clone)/OnRecharge");
		Assert.Equal("首次充值任意元宝即可成为VIP1，并领取首充礼包。", game.Text("FirstVipViewScript(Clone)/labelViewInfo"));
		Assert.Equal("元宝", game.Text("FirstVipViewScript(Clone)/labelItemInfos0"));
		Assert.Equal("立刻充值", game.Text("FirstVipViewScript(Clone)/labelRecharge"));
		// OnRecharge closes the offer and opens the pay screen in its place.
		game.Run("click FirstVipViewScript(Clone)/OnRecharge");
		Assert.Null(Host.Find("FirstVipViewScript(Clone)"));
		Assert.NotNull(Host.Find("PayViewer(Clone)"));
		game.Run("click PayViewer(Clone)/OnBack");
	}

	[Fact]
	public void TheBackKeyClosesTheTopScreenAndOnTheMainCityOffersPartingRewardsBeforeLeaving()
	{
		// the announcements that open after entering go first: the key's last screen is the main city
		if (Host.Find("AnnouncementViewer2(Clone)") != null)
		{
			game.Run("click AnnouncementViewer2(Clone)/OnBack");
		}
		// The first Escape closes the shop that the click opened; the second, with only the main
		// city left, opens the exit dialog.
		game.Run("click MainUI(Clone)/bottomButtons2", "key Escape");
		Assert.Null(Host.Find("ShopView(Clone)"));
		game.Run("key Escape");
		Assert.Equal("选择一份奖励，明日登录时发放。", game.Text("ExitViewScript(Clone)/labelViewInfo"));
		Assert.Equal("元宝", game.Text("ExitViewScript(Clone)/Awards1/labelName"));
		game.Run("click ExitViewScript(Clone)/Awards1/checkbox");
		// Once a reward is ticked, the exit button's background must switch to sprite 20751.
		Assert.Equal("20751", Host.Find("ExitViewScript(Clone)/spriteExitButtonBackground").GetComponent<UISprite>().spriteName);
		bool quit = false;
		// QuitHandler is swapped for a flag, so quitting is recorded instead of ending the test
		// run. It is set back to null in finally even if the click throws.
		Application.QuitHandler = () => quit = true;
		try
		{
			game.Run("click ExitViewScript(Clone)/OnExit");
		}
		finally
		{
			Application.QuitHandler = null;
		}
		Assert.True(quit);
		// the program would end here; the dialog is closed for the next test
		game.Run("click ExitViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ExitViewScript(Clone)"));
	}

	[Fact]
	public void AScreensHelpShowsItsTextAndLeadsToCustomerServiceWhereAProblemSentIsListedWaitingForAReply()
	{
		game.Run("click MainUI(Clone)/bottomButtons2", "click ShopView(Clone)/OnHelp");
		Assert.Equal("选择左侧的分类，点击购买即可用元宝或铜钱购买商品，购买的物品放入背包。", game.Text("HelpViewer(Clone)/labelHelp"));
		game.Run("click HelpViewer(Clone)/OnAsk");
		Assert.Null(Host.Find("HelpViewer(Clone)"));

		// 201 characters is one over the limit, so this first submit must raise the length
		// warning.
		game.Run("input CustomerServiceViewScript(Clone)/inputInfo " + new string('问', 201), "click CustomerServiceViewScript(Clone)/OnAccept");
		Assert.Equal("问题描述应在1到200字之间", game.Dialog());
		CloseDialog();
		game.Run("input CustomerServiceViewScript(Clone)/inputInfo 元宝买不到东西", "click CustomerServiceViewScript(Clone)/OnAccept");
		string listed = game.Text("CustomerServiceViewScript(Clone)/labelInfo");
		Assert.Contains("元宝买不到东西", listed);
		Assert.Contains("您的信息已提交成功，请耐心等待游戏客服回复", listed);
		game.Run("click CustomerServiceViewScript(Clone)/OnBack");
		// The shop may or may not still be open behind customer service, so it is closed only when
		// present.
		if (Host.Find("ShopView(Clone)") != null)
		{
			game.Run("click ShopView(Clone)/OnBack");
		}
		Assert.Null(Host.Find("CustomerServiceViewScript(Clone)"));
	}

	[Fact]
	public void TheVipScreenShowsEachLevelsPrivilegesAndGiftsAndHowMuchGoldToTheNextLevel()
	{
		game.Run("click MainUI(Clone)/OnRecharge", "click FirstVipViewScript(Clone)/OnVipDetail");
		Assert.Null(Host.Find("FirstVipViewScript(Clone)"));
		// the newest of the two levels' pages: VIP2
		Assert.Equal("[ffffff]VIP2[-]功能介绍", game.Text("VipViewScript(Clone)/grid/VipFunctionDetailInfoScript(Clone)/labelFunctionTitle"));
		Assert.Equal("每日免战牌+2", game.Text("VipViewScript(Clone)/grid/VipFunctionDetailInfoScript(Clone)/labelVipFunctionDetail"));
		Assert.Equal("+50000", game.Text("VipFunctionDetailInfoScript(Clone)/grid/VipItemScript(Clone)/labelItemNum"));
		// a reward not reached: its button is off
		game.Run("click VipFunctionDetailInfoScript(Clone)/OnAcceptReward");
		// Clicking a reward that has not been reached must open no dialog.
		Assert.Null(game.Dialog());
		// its details unfold; unfolded, the page's collider is off: it takes no more clicks
		game.Run("click VipViewScript(Clone)/grid/VipFunctionDetailInfoScript(Clone)/OnUnfold");
		Assert.Equal("收起", game.Text("VipFunctionDetailInfoScript(Clone)/labelUnfoldName"));
		Assert.DoesNotContain("VipFunctionDetailInfoScript(Clone) click:", GameFixture.Screen());
		// 0/10 means none of the 10 gold that VIP1 needs has been recharged, which the next label
		// also states.
		Assert.Equal("0/10", game.Text("VipViewScript(Clone)/vipRecharge/labelVipNeedGold"));
		Assert.Equal("再充值10元宝，您将成为[fff000]VIP1[-]", game.Text("VipViewScript(Clone)/vipRecharge/labelDesc"));
		game.Run("click VipViewScript(Clone)/vipRecharge/OnRecharge");
		Assert.NotNull(Host.Find("PayViewer(Clone)"));
		game.Run("click PayViewer(Clone)/OnBack", "click VipViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("VipViewScript(Clone)"));
	}

	[Fact]
	public void TheSoundSettingOnTheHelpScreenStopsTheMusicAndPlaysItAgain()
	{
		// The music plays from the AudioSource on the scene's UICamera, and it must be playing
		// before the toggle is tried.
		AudioSource music = ((UICamera)Object.FindObjectOfType(typeof(UICamera))).GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		// the help screen from the main city's helper (HelpMMScript), with its text
		game.Run("click MainViewScript(Clone)/helpMM/OnHelpMM");
		Assert.StartsWith("点击主城中的建筑进入建筑界面", game.Text("HelpViewer(Clone)/labelHelp"));
		// the box shows the sound on: a click takes the tick off and switches the sound off, the next one on again
		Assert.True(Host.Find("HelpViewer(Clone)/audio").GetComponent<UICheckbox>().isChecked);
		game.Run("click HelpViewer(Clone)/audio");
		// One click turns off GameCache.playAduio, stops the music and unticks the box together.
		Assert.False(GameCache.playAduio);
		Assert.False(music.isPlaying);
		Assert.False(Host.Find("HelpViewer(Clone)/audio").GetComponent<UICheckbox>().isChecked);
		// A second click restores the flag and the music, leaving the sound on for later tests.
		game.Run("click HelpViewer(Clone)/audio");
		Assert.True(GameCache.playAduio);
		Assert.True(music.isPlaying);
		game.Run("click HelpViewer(Clone)/OnBack");
		Assert.Null(Host.Find("HelpViewer(Clone)"));
	}
}
