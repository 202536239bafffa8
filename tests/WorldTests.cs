using UnityEngine;
using Xunit;

// The world's jobs (55-62) through the host as the user types them, against the server stand-in:
// the game started once for the class, in the main city with a new player.
[Collection("SocketClient")]
public class WorldTests : IClassFixture<GameFixture>
{
	private const string Map = "ConquerMapViewScript(Clone)/";
	private readonly GameFixture game;

	public WorldTests(GameFixture game)
	{
		this.game = game;
	}

	[Fact]
	public void TheConquestMapShowsTheHeldRegionsAndALockedStrongholdItsPreview()
	{
		game.Run("click MainViewScript(Clone)/OnWord");
		// the regions' state from the stand-in: the third is held by another player
		Assert.Equal("董", game.Text(Map + "conquerMaps2/banner/labelBannerName"));
		Assert.Null(game.Text(Map + "conquerMaps1/banner/labelBannerName"));
		// the second region is locked and has a stronghold: its preview, no entering yet
		game.Run("click " + Map + "conquerMaps1");
		Assert.Equal("虎牢关", game.Text("NewConquerMapViewScript(Clone)/labelTitle"));
		Assert.Equal("吕布", game.Text("NewConquerMapViewScript(Clone)/labelPlayerName"));
		Assert.Equal("铜钱+5000", game.Text("NewConquerMapViewScript(Clone)/objResourse"));
		Assert.Null(Host.Find("NewConquerMapViewScript(Clone)/buttonEvent"));
		game.Run("click NewConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("NewConquerMapViewScript(Clone)"));
		game.Run("click " + Map + "OnBack");
		Assert.Null(Host.Find("ConquerMapViewScript(Clone)"));
	}

	/// <summary>The challenge hub (the top bar's last button, the function opened last), its first row: plunder players.</summary>
	private void OpenPlunder()
	{
		game.Run("click MainUI(Clone)/topButtons4", "click ChallengleViewScript(Clone)/grid/ChallengeListItem(Clone)#1");
	}

	[Fact]
	public void PlunderFromTheChallengeHubShowsTheBannerAndKeepsTheSlogan()
	{
		const string Entrance = "PlunderEntranceViewer(Clone)";
		OpenPlunder();
		Assert.Equal("黄龙旗", game.Text(Entrance + "/banner/labelBannerName"));
		Assert.Equal("0 / 100", game.Text(Entrance + "/banner/labelBannerIntegration"));
		game.Run("input " + Entrance + " 勇往直前", "click " + Entrance + "/OnBack");
		Assert.Null(Host.Find(Entrance));
		// opened again, the slogan is the one the server kept
		OpenPlunder();
		Assert.Equal("勇往直前", Host.Find(Entrance).GetComponent<UILabel>().text);
		game.Run("click " + Entrance + "/OnBack");
		Assert.Null(Host.Find(Entrance));
	}

	[Fact]
	public void PlunderShowsAPlayerToPlunderWithHisRegionsAndTheNextOne()
	{
		const string View = "PlunderMapView(Clone)/";
		OpenPlunder();
		game.Run("click PlunderEntranceViewer(Clone)/OnPlunderOneration");
		Assert.Equal("张飞", game.Text(View + "enemy/labelName"));
		Assert.Equal("800", game.Text(View + "enemy/labelForce"));
		// his regions from the third: money on the third, another player's banner on the fourth
		Assert.Equal("10084", Host.Find(View + "mapGroups0/mapItems2/flag/spriteCollectionFlag").GetComponent<UISprite>().spriteName);
		Assert.Equal("董", game.Text(View + "mapGroups0/mapItems3/banner/labelBannerName"));
		// the next player, once the clouds have passed
		game.Run("click " + View + "OnNext");
		Assert.True(Host.RunUntil(() => game.Text(View + "enemy/labelName") == "马超", 5f), GameFixture.Screen());
		Assert.Equal("LV[FFFFFF]15", game.Text(View + "enemy/labelLevel"));
		game.Run("click " + View + "OnBack", "click PlunderEntranceViewer(Clone)/OnBack");
		Assert.Null(Host.Find("PlunderMapView(Clone)"));
	}
}
