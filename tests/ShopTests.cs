using com.think.data.cache.package;
using Xunit;

// The shop, recharge, VIP, help and exit jobs (96-103) through the host, from the main city.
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
		if (game.Dialog() != null)
		{
			game.Run("click MessageViewScript(Clone)/OnClose");
		}
	}

	[Fact]
	public void TheShopSellsGoodsIntoTheBagForTheirPriceAndWarnsOfTooLittleGold()
	{
		game.Run("click MainUI(Clone)/bottomButtons0");
		Assert.Equal("热卖商品", game.Text("ShopView(Clone)/labelType"));
		Assert.Equal("经验丹", game.Text("ShopView(Clone)/gridItem/ShopItem(Clone)/labelName"));
		string gold = game.Text("ShopView(Clone)/labelGold");

		// the goods' details, then one bought through the number panel at its sale price
		game.Run("click ShopItem(Clone)/OnInfomation");
		Assert.Equal("经验丹", game.Text("ShopItemInfomationView(Clone)/labelName"));
		game.Run("click ShopItemInfomationView(Clone)/OnBack", "click ShopItem(Clone)/OnBuy");
		Assert.Equal("购买经验丹", game.Text("ShopNumBuyPanelScript(Clone)/mShopTitle"));
		Assert.Equal("150", game.Text("ShopNumBuyPanelScript(Clone)/mShopPrice2"));
		game.Run("click ShopNumBuyPanelScript(Clone)/mBuy1");
		Assert.Equal((int.Parse(gold) - 15).ToString(), game.Text("ShopView(Clone)/labelGold"));
		Assert.Contains(PackageManager.instance.GetPackageItemByOwnerUserId(0).Bags, g => g.Response.ItemDetail.GoodsName == "经验丹");

		// ten cost more gold than the player has
		game.Run("click ShopItem(Clone)/OnBuy", "click ShopNumBuyPanelScript(Clone)/mBuy2");
		Assert.Equal("元宝不足", game.Dialog());
		CloseDialog();
		game.Run("click ShopView(Clone)/OnBack");
		Assert.Null(game.Text("ShopView(Clone)/labelType"));
	}
}
