using Xunit;

// The jobs of the bag, equipment and ordnance, typed from the main city as the README says.
[Collection("SocketClient")]
public class ItemsTests : IClassFixture<GameFixture>
{
	private const string Bag = "PackageViewScript(Clone)/tablePackage/";
	private readonly GameFixture game;

	public ItemsTests(GameFixture game)
	{
		this.game = game;
	}

	private static string Sprite(string path)
	{
		UnityEngine.GameObject go = Host.Find(path);
		return go == null ? null : go.GetComponent<UISprite>().spriteName;
	}

	/// <summary>The bag's cell holding the item with that icon, null where none.</summary>
	private static string CellOf(int icon)
	{
		for (int i = 0; i < 8; i++)
		{
			if (Sprite(Bag + "pack-00" + i + "/PackageItemDataViewScript(Clone)/icon") == icon.ToString())
			{
				return Bag + "pack-00" + i;
			}
		}
		return null;
	}

	/// <summary>How many ordnance of that name the open ordnance bag shows.</summary>
	private int InOrdnanceBag(string name)
	{
		int count = 0;
		for (int i = 0; i < 8; i++)
		{
			if (game.Text("WeiPaiPackageViewScript(Clone)/tranPackage/pack" + i + "/WeiPaiItemInfoScript(Clone)/labelName") == name)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>Puts the item with that icon on the general where it is still in the open bag.</summary>
	private void Wear(int icon)
	{
		if (CellOf(icon) != null)
		{
			game.Run("click " + CellOf(icon) + "/PackageItemDataViewScript(Clone)", "click ItemDetailViewScript(Clone)/buttons0");
		}
	}

	[Fact]
	public void TheBagShowsTheItemsEquipsUsesSellsAndWarnsWhenGoldIsShortForMoreCells()
	{
		game.Run("click MainUI(Clone)/bottomButtons0");
		// the bag the server keeps, and the general the list selected
		Assert.Equal("刘备", game.Text("PackageViewScript(Clone)/generalAttributes/labelName"));
		Assert.Equal("5", game.Text(CellOf(30001) + "/PackageItemDataViewScript(Clone)/num"));
		Assert.NotNull(CellOf(30002));

		// a money bag used through the number panel: one less, 100 money more
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + CellOf(30001) + "/PackageItemDataViewScript(Clone)",
			"click ItemDetailViewScript(Clone)/buttons0");
		Assert.Equal("钱袋", game.Text("ShopNumBuyPanelScript(Clone)/mShopName"));
		game.Run("click ShopNumBuyPanelScript(Clone)/mBuy1");
		// the item's details stay open over the bag
		Assert.Equal("钱袋", game.Text("ItemDetailViewScript(Clone)/labelName"));
		Assert.Equal("4", game.Text(CellOf(30001) + "/PackageItemDataViewScript(Clone)/num"));
		Assert.Equal((money + 100).ToString(), game.Text("MainUI(Clone)/labelMoney"));

		// the sword (taken off first where another test put it on): its details, then on the
		// general's weapon cell
		if (CellOf(20001) == null)
		{
			game.Run("click PackageViewScript(Clone)/body-0/PackageItemDataViewScript(Clone)");
			Assert.Equal("卸下", game.Text("ItemDetailViewScript(Clone)/labelButton1"));
			game.Run("click ItemDetailViewScript(Clone)/buttons1");
			Assert.Null(Host.Find("PackageViewScript(Clone)/body-0/PackageItemDataViewScript(Clone)"));
		}
		game.Run("click " + CellOf(20001) + "/PackageItemDataViewScript(Clone)");
		Assert.Equal("铁剑", game.Text("ItemDetailViewScript(Clone)/labelName"));
		Assert.Equal("装备", game.Text("ItemDetailViewScript(Clone)/labelButton0"));
		game.Run("click ItemDetailViewScript(Clone)/buttons0");
		Assert.Null(Host.Find("ItemDetailViewScript(Clone)"));
		Assert.Null(CellOf(20001));
		Assert.Equal("20001", Sprite("PackageViewScript(Clone)/body-0/PackageItemDataViewScript(Clone)/icon"));

		// the money bags left sold (a second cell picked between: a checked one takes no click): gone from the bag, their price paid in money
		money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + CellOf(30001) + "/PackageItemDataViewScript(Clone)",
			"click ItemDetailViewScript(Clone)/buttons1");
		Assert.Null(CellOf(30001));
		Assert.Equal((money + 4 * 10).ToString(), game.Text("MainUI(Clone)/labelMoney"));

		// a locked cell far off costs more gold than the player has: the server's warning
		Assert.Equal("lock", Sprite(Bag + "pack-020/sprite"));
		game.Run("click " + Bag + "pack-020");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal("lock", Sprite(Bag + "pack-020/sprite"));
		// the next one costs what the player has
		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click " + Bag + "pack-008");
		Assert.Equal("background", Sprite(Bag + "pack-008/sprite"));
		Assert.Equal((gold - 10).ToString(), game.Text("MainUI(Clone)/labelGold"));

		game.Run("click FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("PackageViewScript(Clone)"));
	}

	[Fact]
	public void AnEmptyCellOfTheGeneralBuysItsItemIntoTheBagAndTheClientWarnsWhenMoneyIsShort()
	{
		game.Run("click MainUI(Clone)/bottomButtons0");
		// the helmet's cell: the client asks, the server sells it for its money into the bag
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click PackageViewScript(Clone)/body-2");
		Assert.Equal("是否花费30铜钱购买[ff0000]皮盔[-]？", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.NotNull(CellOf(20006));
		Assert.Equal((money - 30).ToString(), game.Text("MainUI(Clone)/labelMoney"));

		// the boots' cell: more money than the player has, the client's own check asks nothing
		game.Run("click PackageViewScript(Clone)/body-3");
		Assert.Equal("铜钱不足！", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Null(Host.Find("DialogViewScript(Clone)"));
		game.Run("click FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("PackageViewScript(Clone)"));
	}

	[Fact]
	public void TheShopOpensTheNewBagWithTheGeneralsWornItemsAndTheirAttributes()
	{
		game.Run("click MainUI(Clone)/bottomButtons0");
		Wear(20001);
		string[] held = new string[8];
		for (int i = 0; i < 8; i++)
		{
			held[i] = Sprite(Bag + "pack-00" + i + "/PackageItemDataViewScript(Clone)/icon");
		}
		Assert.Contains("30002", held);
		game.Run("click PackageViewScript(Clone)/OnShop", "click ShopViewScript(Clone)/OnPackage");
		string view = "NewPackageViewer(Clone)/";
		// the bag's button opens its panel on the items the bag holds
		game.Run("click " + view + "buttonPackage");
		for (int i = 0; i < 8; i++)
		{
			Assert.Equal(held[i], Sprite(view + "packageBag/gridPackage/pack-" + i + "/PackageItemDataViewScript(Clone)/icon"));
		}
		string generals = view + "ComponentParents1/GeneralsListScript(Clone)/grid/";
		// the general wearing the sword (picked again where another test picked another)
		game.Run("click " + generals + "GeneralListItem-0");
		Assert.True(Host.RunUntil(() => game.Text(view + "generalAttribute/labelName") == "刘备", 5f), GameFixture.Screen());
		Assert.Equal("30", game.Text(view + "generalAttribute/labelWL"));
		Assert.Equal("20001", Sprite(view + "cells0/PackageItemDataViewScript(Clone)/icon"));

		// another general: its own attributes, nothing worn
		game.Run("click " + generals + "GeneralListItem-a#1");
		Assert.True(Host.RunUntil(() => game.Text(view + "generalAttribute/labelName") == "关羽", 5f), GameFixture.Screen());
		Assert.Null(Host.Find(view + "cells0/PackageItemDataViewScript(Clone)"));
		game.Run("click " + view + "OnGeneralAttribute");
		Assert.Equal("关羽", game.Text("GeneralAttributeViewScript(Clone)/labelName"));

		// the first general picked again (the bag screens open on the one picked last)
		game.Run("click GeneralAttributeViewScript(Clone)/OnBack", "click " + generals + "GeneralListItem-0");
		Assert.True(Host.RunUntil(() => game.Text(view + "generalAttribute/labelName") == "刘备", 5f), GameFixture.Screen());
		game.Run("click " + view + "ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("NewPackageViewer(Clone)"));
	}

	[Fact]
	public void TheEnhanceLevelsTheSwordUpForMoneyUntilTheStorehouseLevelStopsIt()
	{
		game.Run("click MainUI(Clone)/bottomButtons1",
			"click IntensifyViewScript(Clone)/ComponentParents1/GeneralsListScript(Clone)/grid/GeneralListItem-zzz");
		// the bag's equipment (the sword, or none where another test put it on the general)
		string general = "IntensifyViewScript(Clone)/ComponentParents1/GeneralsListScript(Clone)/grid/GeneralListItem-0";
		if (Host.Find("IntensifyViewScript(Clone)/equipUpdate/grid/item0") == null)
		{
			game.Run("click " + general);
		}
		Assert.Equal("铁剑", game.Text("IntensifyViewScript(Clone)/equipUpdate/grid/item0/labelName"));
		Assert.Equal("铁剑", game.Text("IntensifyViewScript(Clone)/propertyView/labelName"));
		Assert.Equal("Lv.0", game.Text("IntensifyViewScript(Clone)/propertyView/labelLevel"));
		Assert.Equal("100", game.Text("IntensifyViewScript(Clone)/propertyView/labelConst"));
		Assert.Equal("+5", game.Text("IntensifyViewScript(Clone)/propertyView/addition0"));

		// enhanced for its cost: one level up, the next cost shown, the money paid
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click IntensifyViewScript(Clone)/buttonIntensify");
		Assert.True(Host.RunUntil(() => game.Text("IntensifyViewScript(Clone)/propertyView/labelLevel") == "Lv.1", 5f), GameFixture.Screen());
		Assert.Equal("200", game.Text("IntensifyViewScript(Clone)/propertyView/labelConst"));
		Assert.Equal((money - 100).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		// the client's own check: building 7 (level 1) must be above the item's level now 1
		Assert.Equal("西市等级不足", game.Text("IntensifyViewScript(Clone)/labelLimit"));

		game.Run("click FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("IntensifyViewScript(Clone)"));
	}

	[Fact]
	public void TheForgeFromTheBagTurnsStonesIntoTheBetterArmourAndShowsWhenStonesAreShort()
	{
		// the armour on the general, then its upgrade action opens the forge
		game.Run("click MainUI(Clone)/bottomButtons0");
		Wear(20002);
		game.Run("click PackageViewScript(Clone)/body-1/PackageItemDataViewScript(Clone)");
		Assert.Equal("升级", game.Text("ItemDetailViewScript(Clone)/labelButton0"));
		game.Run("click ItemDetailViewScript(Clone)/buttons0");
		Assert.Null(Host.Find("PackageViewScript(Clone)"));

		// what it becomes and the stones it takes, as the server keeps them
		string info = "ProductionViewScript(Clone)/itemInfo/";
		Assert.Equal("皮甲", game.Text(info + "labelAttributes10"));
		Assert.Equal("铁甲", game.Text(info + "labelAttributes11"));
		Assert.Equal("/5", game.Text(info + "labelDate0"));
		Assert.Equal("10", game.Text(info + "labelDate1"));
		game.Run("click " + info + "buttonProduction");
		Assert.Equal("铁甲", game.Text("ProductionViewScript(Clone)/equipUpdate/grid/item1/labelName"));
		Assert.True(Host.RunUntil(() => game.Text(info + "labelAttributes11") == "精铁甲", 5f), GameFixture.Screen());
		Assert.Equal("/50", game.Text(info + "labelDate0"));
		Assert.Equal("5", game.Text(info + "labelDate1"));

		// too few stones for the next: the client's check marks the material and sends nothing
		game.Run("click " + info + "buttonProduction");
		Assert.True(Host.Find(info + "spriteCheckMack0").activeSelf);
		Assert.Equal("铁甲", game.Text(info + "labelAttributes10"));

		game.Run("click FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ProductionViewScript(Clone)"));
	}

	[Fact]
	public void WashingOpensTheSwordForGoldWashesItsTroughBuysStonesAdvancesItWhenFullAndShowsWhatTheBatchWashAndTheArmourNeed()
	{
		game.Run("click MainUI(Clone)/bottomButtons0");
		Wear(20001);
		Wear(20002);
		game.Run("click PackageViewScript(Clone)/body-0/PackageItemDataViewScript(Clone)",
			"click ItemDetailViewScript(Clone)/buttons0");
		string info = "ProductionViewScript(Clone)/itemInfo/";
		Assert.Equal("50", game.Text(info + "labelUnlockCost"));

		// opened for its gold after the client's question: the server's trough, the success screen
		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click " + info + "btnUnlockXiLian");
		Assert.Contains("50", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.Equal((gold - 50).ToString(), game.Text("MainUI(Clone)/labelGold"));
		Assert.NotNull(Host.Find("KaiGuangChengGongViewer(Clone)"));
		Assert.Equal("物攻+2(20)", game.Text(info + "goXiLian/labelItems0"));
		Assert.True(Host.RunUntil(() => Host.Find("KaiGuangChengGongViewer(Clone)") == null, 5f), GameFixture.Screen());
		// each attribute's lock shows, the third too
		Assert.NotNull(Host.Find(info + "checkBoxItems2"));
		// a wash costs a stone: none yet, the server's warning
		Assert.Equal("本次洗练花费1个洗练石", game.Text(info + "goXiLian/labelCostTip"));
		game.Run("click " + info + "OnXiLian");
		Assert.Equal("洗练石不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal("物攻+2(20)", game.Text(info + "goXiLian/labelItems0"));

		// the batch wash asks for VIP5 (bought by recharge, which stays unpaid): the client's tip;
		// the wash stones' shop: 100 cost more gold than is left, 10 are bought
		game.Run("click " + info + "OnXiLianAll");
		Assert.Equal("对不起，你需要到达VIP5", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Null(Host.Find("UpgradeXiLianAllViewer(Clone)"));
		game.Run("click " + info + "OnOpenXiLianAdd", "click EasyGoodsBuyViewer(Clone)/buttonBuyList2");
		Assert.Equal("元宝不足", game.Dialog());
		gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		Assert.Equal("购买10个", game.Text("EasyGoodsBuyViewer(Clone)/labelBuyNum1"));
		game.Run("click MessageViewScript(Clone)/OnBack", "click EasyGoodsBuyViewer(Clone)/buttonBuyList0", "click EasyGoodsBuyViewer(Clone)/OnBack");
		Assert.Equal((gold - 1).ToString(), game.Text("MainUI(Clone)/labelGold"));
		Assert.Null(Host.Find("EasyGoodsBuyViewer(Clone)"));
		// the one stone bought pays for one wash, not for a second
		game.Run("click " + info + "OnXiLian");
		Assert.Equal("物攻+4(20)", game.Text(info + "goXiLian/labelItems0"));
		game.Run("click " + info + "OnXiLian");
		Assert.Equal("洗练石不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal("物攻+4(20)", game.Text(info + "goXiLian/labelItems0"));

		// the advance waits for the trough full: the client's tip, its button off
		Assert.Equal("洗满全部属性后可进阶", game.Text(info + "goXiLian/labelJinJieTip"));
		game.Run("click " + info + "btnUpgrade");
		Assert.Null(Host.Find(info + "goXiLian/upgradeStars/itemsList1"));
		// ten stones more, eight washes fill it; the advance for 1000 money: a second star, the
		// trough's reference higher, a second trough
		game.Run("click " + info + "OnOpenXiLianAdd", "click EasyGoodsBuyViewer(Clone)/buttonBuyList1", "click EasyGoodsBuyViewer(Clone)/OnBack");
		for (int i = 0; i < 8; i++)
		{
			game.Run("click " + info + "OnXiLian");
		}
		Assert.Equal("物攻+20(20)", game.Text(info + "goXiLian/labelItems0"));
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + info + "btnUpgrade");
		Assert.Equal((money - 1000).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.NotNull(Host.Find(info + "goXiLian/upgradeStars/itemsList1"));
		Assert.Equal("物攻+20(40)", game.Text(info + "goXiLian/labelItems0"));
		Assert.Equal("物防+2(40)", game.Text(info + "goXiLian/labelItems1"));

		// the armour: the client's own check of the player's level keeps it locked
		game.Run("click ProductionViewScript(Clone)/equipUpdate/grid/item1");
		Assert.Equal("10级开启", game.Text(info + "labelUnlockLevel"));
		Assert.Null(Host.Find(info + "btnUnlockXiLian"));

		game.Run("click FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ProductionViewScript(Clone)"));
	}

	[Fact]
	public void TheMerchantsSellOrdnanceForMoneyTheNextOneComesAndADarkOneWarns()
	{
		game.Run("click MainUI(Clone)/bottomButtons3");
		string view = "WeiPaiViewScript(Clone)/";
		Assert.Equal("商人甲", game.Text(view + "weipaiShangren0/labelName"));
		Assert.Equal("2000", game.Text(view + "weipaiShangren1/labelMoney"));
		long money = long.Parse(game.Text(view + "labelMoney"));

		// bought from the first merchant: the ordnance in the list, its price paid, the next one met
		game.Run("click " + view + "weipaiShangren0/OnPressWeiPai");
		Assert.Equal("白牌", game.Text(view + "table/WeiPaiItemInfo_G_Script(Clone)/labelName"));
		Assert.Equal((money - 1000).ToString(), game.Text(view + "labelMoney"));
		Assert.Equal(1f, Host.Find(view + "weipaiShangren1/scriptIcon").GetComponent<UISprite>().alpha);

		// sold again: gone, its price back
		game.Run("click " + view + "table/WeiPaiItemInfo_G_Script(Clone)/OnPressWeiPaiItem");
		Assert.Equal("获得金钱:500", game.Text(view + "tableTxt/MoveUpAlphaTip(Clone)/label"));
		Assert.Null(Host.Find(view + "table/WeiPaiItemInfo_G_Script(Clone)"));
		Assert.Equal((money - 500).ToString(), game.Text(view + "labelMoney"));

		// a merchant not met yet: the server's warning
		game.Run("click " + view + "weipaiShangren2/OnPressWeiPai");
		Assert.Equal("这位商人不在", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click " + view + "OnBack");
		Assert.Null(Host.Find("WeiPaiViewScript(Clone)"));
	}

	/// <summary>Ordnance merchants' operations: 召唤, 复制伟牌, 变废为宝 and 获取伟牌, with nothing to pick up first.</summary>
	[Fact]
	public void TheFourthMerchantIsSummonedAllMetSellAgainTheWhiteOnesAreSoldAndTheRestPickedUp()
	{
		game.Run("click MainUI(Clone)/bottomButtons3");
		string view = "WeiPaiViewScript(Clone)/";
		string row = view + "table/WeiPaiItemInfo_G_Script(Clone)";
		// nothing in the list to pick up: the server's warning
		game.Run("click " + view + "buttonOperation4");
		Assert.Equal("没有可获取的伟牌", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		// summoned for money: the fourth merchant comes, the second leaves
		long money = long.Parse(game.Text(view + "labelMoney"));
		game.Run("click " + view + "OnPressZhaoHuan");
		Assert.Equal((money - 1000).ToString(), game.Text(view + "labelMoney"));
		Assert.Equal(1f, Host.Find(view + "weipaiShangren3/scriptIcon").GetComponent<UISprite>().alpha);
		Assert.Equal(0.2f, Host.Find(view + "weipaiShangren1/scriptIcon").GetComponent<UISprite>().alpha);

		// the first and the fourth sell once more, each for its price
		game.Run("click " + view + "buttonOperation2");
		Assert.True(Host.RunUntil(() => game.Text(row + "#2/labelName") == "紫牌", 5f), GameFixture.Screen());
		Assert.Equal("白牌", game.Text(row + "#1/labelName"));
		Assert.Equal((money - 6000).ToString(), game.Text(view + "labelMoney"));

		// the white one sold, the purple one picked up into the bag
		game.Run("click " + view + "buttonOperation3");
		Assert.Equal("获得金钱:500", game.Text(view + "tableTxt/MoveUpAlphaTip(Clone)/label"));
		Assert.Equal("紫牌", game.Text(row + "/labelName"));
		Assert.Equal((money - 5500).ToString(), game.Text(view + "labelMoney"));
		game.Run("click " + view + "buttonOperation4");
		Assert.True(Host.RunUntil(() => Host.Find(row) == null, 5f), GameFixture.Screen());
		game.Run("click " + view + "buttonOperation1");
		Assert.True(Host.RunUntil(() => InOrdnanceBag("紫牌") > 0, 5f), GameFixture.Screen());

		game.Run("click WeiPaiPackageViewScript(Clone)/OnBack", "click " + view + "OnBack");
		Assert.Null(Host.Find("WeiPaiViewScript(Clone)"));
	}

	[Fact]
	public void TheOrdnanceGoesOnTheGeneralAndBackAbsorbsAnotherTheMergeTheRestAndTheExclusiveOneNotOnAPlainCell()
	{
		game.Run("click MainUI(Clone)/bottomButtons3", "click WeiPaiViewScript(Clone)/buttonOperation1");
		string view = "WeiPaiPackageViewScript(Clone)/";
		Assert.Equal("刘备", game.Text(view + "labelName"));
		Assert.Equal("绿牌", game.Text(view + "tranPackage/pack0/WeiPaiItemInfoScript(Clone)/labelName"));

		// onto the general's third cell, then back into the bag's last cell
		game.Run("drag " + view + "tranPackage/pack0/WeiPaiItemInfoScript(Clone) " + view + "tranBody/body2");
		Assert.Equal("绿牌", game.Text(view + "tranBody/body2/WeiPaiItemInfoScript(Clone)/labelName"));
		Assert.Null(Host.Find(view + "tranPackage/pack0/WeiPaiItemInfoScript(Clone)"));
		game.Run("drag " + view + "tranBody/body2/WeiPaiItemInfoScript(Clone) " + view + "tranPackage/pack0");
		Assert.Equal("绿牌", game.Text(view + "tranPackage/pack0/WeiPaiItemInfoScript(Clone)/labelName"));
		Assert.Null(Host.Find(view + "tranBody/body2/WeiPaiItemInfoScript(Clone)"));

		// a second white one beside the first: the client's check, then the first back into the bag
		game.Run("drag " + view + "tranPackage/pack2/WeiPaiItemInfoScript(Clone) " + view + "tranBody/body0");
		Assert.Equal("白牌", game.Text(view + "tranBody/body0/WeiPaiItemInfoScript(Clone)/labelName"));
		game.Run("drag " + view + "tranPackage/pack3/WeiPaiItemInfoScript(Clone) " + view + "tranBody/body1");
		Assert.Equal("已经装备同类型卦象", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.NotNull(Host.Find(view + "tranPackage/pack3/WeiPaiItemInfoScript(Clone)"));
		game.Run("drag " + view + "tranBody/body0/WeiPaiItemInfoScript(Clone) " + view + "tranPackage/pack2");
		Assert.Equal("白牌", game.Text(view + "tranPackage/pack2/WeiPaiItemInfoScript(Clone)/labelName"));

		// the general's own ordnance on a plain cell: the client's check keeps it in the bag
		game.Run("drag " + view + "tranPackage/pack1/WeiPaiItemInfoScript(Clone) " + view + "tranBody/body0");
		Assert.Equal("此处不能放专属卦象", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.NotNull(Host.Find(view + "tranPackage/pack1/WeiPaiItemInfoScript(Clone)"));

		// the white one dropped on the green one: asked, then absorbed
		game.Run("drag " + view + "tranPackage/pack2/WeiPaiItemInfoScript(Clone) " + view + "tranPackage/pack0/WeiPaiItemInfoScript(Clone)");
		Assert.Equal("[[31ff31]绿牌[-]] 将吞噬[[ffffff]白牌[-]],获得20经验", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.True(Host.RunUntil(() => Host.Find(view + "tranPackage/pack2/WeiPaiItemInfoScript(Clone)") == null, 5f), GameFixture.Screen());
		Assert.Equal("绿牌", game.Text(view + "tranPackage/pack0/WeiPaiItemInfoScript(Clone)/labelName"));

		// merged after the client's question: the other white one absorbed, the exclusive one kept; then nothing left to absorb
		game.Run("click " + view + "OnHeCheng", "click DialogViewScript(Clone)/OnApply");
		Assert.True(Host.RunUntil(() => Host.Find(view + "tranPackage/pack3/WeiPaiItemInfoScript(Clone)") == null, 5f), GameFixture.Screen());
		Assert.Equal("橙牌", game.Text(view + "tranPackage/pack1/WeiPaiItemInfoScript(Clone)/labelName"));
		game.Run("click " + view + "OnHeCheng", "click DialogViewScript(Clone)/OnApply");
		Assert.Equal("背包里没有可吞噬的卦象", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		game.Run("click " + view + "OnBack", "click WeiPaiViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("WeiPaiPackageViewScript(Clone)"));
		Assert.Null(Host.Find("WeiPaiViewScript(Clone)"));
	}

	/// <summary>Ordnance exchange: its list, an exchange for fragments, too few fragments (the client's check), a level too low (the server's).</summary>
	[Fact]
	public void TheExchangeGivesOrdnanceForFragmentsAndRefusesWhenTheyAreShortOrTheLevelTooLow()
	{
		game.Run("click MainUI(Clone)/bottomButtons3", "click WeiPaiViewScript(Clone)/buttonOperation1", "click WeiPaiPackageViewScript(Clone)/OnDuiHua");
		string view = "WeiPaiViewScript1(Clone)/";
		string row = view + "grid/WeiPaiDuiHuanScript(Clone)#";
		Assert.Equal("蓝牌", game.Text(row + "1/labelName"));
		Assert.Equal("攻击+30,需要1级,30卦象残卷", game.Text(row + "1/labelInfo"));
		long fragments = long.Parse(game.Text(view + "labelOrdnanceFragments"));
		int blue = InOrdnanceBag("蓝牌");

		// exchanged after the client's question: the fragments paid, the ordnance in the bag
		game.Run("click " + row + "1/OnDuiHuan", "click DialogViewScript(Clone)/OnApply");
		Assert.True(Host.RunUntil(() => InOrdnanceBag("蓝牌") == blue + 1, 5f), GameFixture.Screen());
		Assert.Equal((fragments - 30).ToString(), game.Text(view + "labelOrdnanceFragments"));

		// more fragments than are left: the client's check
		game.Run("click " + row + "2/OnDuiHuan");
		Assert.Equal("卦象残卷不足，无法兑换！！", game.Text("MoveUpAlphaTip(Clone)/label"));
		// a level too low: the server's warning
		game.Run("click " + row + "3/OnDuiHuan", "click DialogViewScript(Clone)/OnApply");
		Assert.Equal("需要10级才能兑换", game.Dialog());

		game.Run("click MessageViewScript(Clone)/OnBack", "click " + view + "OnBack", "click WeiPaiPackageViewScript(Clone)/OnBack", "click WeiPaiViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("WeiPaiViewScript1(Clone)"));
		Assert.Null(Host.Find("WeiPaiViewScript(Clone)"));
	}

	/// <summary>A general's exclusive ordnance (the exclusive cell's 专属): shown, then got for money; a general that has one already is refused.</summary>
	[Fact]
	public void TheExclusiveCellShowsTheGeneralsOwnOrdnanceWhichComesForMoneyOnceAGeneral()
	{
		game.Run("click MainUI(Clone)/bottomButtons3", "click WeiPaiViewScript(Clone)/buttonOperation1");
		string bag = "WeiPaiPackageViewScript(Clone)/";
		string view = "ExclusiveOrdnanceViewScript(Clone)/";
		// the first general's: it has it already, the server's warning
		game.Run("click " + bag + "tranBody/body8/OnZhuanShu");
		Assert.Equal("橙牌", game.Text(view + "labelTitle"));
		game.Run("click " + view + "buttonActivity");
		Assert.Equal("该武将已有专属卦象", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click " + view + "OnBack");

		// the second general's: into the bag for its money
		game.Run("click " + bag + "ComponentParents1/GeneralsListScript(Clone)/grid/GeneralListItem-a#1");
		Assert.Equal("关羽", game.Text(bag + "labelName"));
		int orange = InOrdnanceBag("橙牌");
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + bag + "tranBody/body8/OnZhuanShu", "click " + view + "buttonActivity");
		Assert.True(Host.RunUntil(() => InOrdnanceBag("橙牌") == orange + 1, 5f), GameFixture.Screen());
		Assert.Equal((money - 1000).ToString(), game.Text("MainUI(Clone)/labelMoney"));

		game.Run("click " + view + "OnBack", "click " + bag + "OnBack", "click WeiPaiViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ExclusiveOrdnanceViewScript(Clone)"));
		Assert.Null(Host.Find("WeiPaiViewScript(Clone)"));
	}

	[Fact]
	public void TheExclusiveOrdnanceTrainsForGoldDoublesOnceAndLevelsUpWhenCollected()
	{
		game.Run("click MainUI(Clone)/bottomButtons3", "click WeiPaiViewScript(Clone)/buttonOperation1",
			"click WeiPaiPackageViewScript(Clone)/tranPackage/pack1/WeiPaiItemInfoScript(Clone)/OnPressWeiPaiItem");
		string view = "ExclusiveOrdnanceViewScript(Clone)/";
		Assert.Equal("橙牌", game.Text(view + "labelTitle"));
		Assert.Equal("LV[ffffff]1[ff5000](0 / 100)", game.Text(view + "labelOrdnanceLv"));
		Assert.Equal("培养（3）", game.Text(view + "labelPeiYangNum"));

		// trained, then doubled, each for its gold
		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click " + view + "buttonPaiYang", "click " + view + "buttonFanBei");
		Assert.Equal("+100(2倍)", game.Text(view + "labelAddExp"));
		Assert.Equal("培养（2）", game.Text(view + "labelPeiYangNum"));
		Assert.Equal((gold - 20).ToString(), game.Text("MainUI(Clone)/labelGold"));
		// no doubling left today: the server's warning
		game.Run("click " + view + "buttonFanBei");
		Assert.Equal("今日翻倍次数已用完", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		// collected: a level up, in the bag too
		game.Run("click " + view + "buttonLingQu");
		Assert.True(Host.RunUntil(() => game.Text(view + "labelOrdnanceLv") == "LV[ffffff]2[ff5000](0 / 100)", 5f), GameFixture.Screen());
		Assert.Equal("Lv.2", game.Text("WeiPaiPackageViewScript(Clone)/tranPackage/pack1/WeiPaiItemInfoScript(Clone)/labelLv"));

		game.Run("click " + view + "OnBack", "click WeiPaiPackageViewScript(Clone)/OnBack", "click WeiPaiViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ExclusiveOrdnanceViewScript(Clone)"));
		Assert.Null(Host.Find("WeiPaiViewScript(Clone)"));
	}
}
