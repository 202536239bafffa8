using UnityEngine;
using Xunit;

// The country jobs (70-79) through the host as the user types them, from the main city of the
// class's game: the country screen, its affairs, technology, store, election, officer arena and war.
[Collection("SocketClient")]
public class CountryTests : IClassFixture<GameFixture>
{
	private const string Detail = "CountryViewer(Clone)/transCountry/CountryDetail(Clone)";
	private const string Info = Detail + "/panelCountry/CountryInfo(Clone)";

	private readonly GameFixture game;

	public CountryTests(GameFixture game)
	{
		this.game = game;
	}

	/// <summary>Opens the country screen from the function list (前往攻城, the fifth entry); a player of
	/// no country yet is offered the three and joins 魏国, the first.</summary>
	private void OpenCountry()
	{
		if (Host.Find("AnnouncementViewer2(Clone)") != null)
		{
			game.Run("click AnnouncementViewer2(Clone)/OnBack");
		}
		game.Run("click MainViewScript(Clone)/OnFunctionList", "click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#5");
		if (Host.Find("CountryEntranceView(Clone)") != null)
		{
			Assert.Equal("[3]", "[" + Host.Find("CountryEntranceView(Clone)/spriteBanners0").GetComponent<UISprite>().spriteName + "]");
			game.Run("click CountryEntranceView(Clone)/buttonCountry1", "click CountryEntranceView(Clone)/OnAccept");
			Assert.True(Host.RunUntil(() => Host.Find(Info + "/labelCountryData") != null, 5f), GameFixture.Screen());
			Host.Settle();
			Assert.Equal("魏国", game.Text("MainUI(Clone)/labelGJ"));
		}
		Assert.True(Host.RunUntil(() => Host.Find(Info + "/labelCountryData") != null, 5f), GameFixture.Screen());
		if (Host.Find("CountryAnnouncementViewer(Clone)") != null)
		{
			// the proclamation shows the first time the player's own country shows
			Assert.Equal("魏国子民，同心协力，共图大业！", game.Text("CountryAnnouncementViewer(Clone)/labelAnnouncement"));
			game.Run("click CountryAnnouncementViewer(Clone)/OnBack");
		}
	}

	private void CloseCountry()
	{
		game.Run("click CountryViewer(Clone)/OnBack");
		Assert.Null(Host.Find("CountryViewer(Clone)"));
	}

	[Fact]
	public void TheCountryScreenShowsTheCourtTakesAWorshipAndRefusesAChangeWithoutTheGold()
	{
		OpenCountry();
		Assert.Equal("国战", game.Text(Detail + "/labelFightName"));
		Assert.Equal("赵云", game.Text(Info + "/playerGuoWang/labelName1"));
		Assert.Equal("国王", game.Text(Info + "/playerGuoWang/labelName2"));
		Assert.Equal("貂蝉", game.Text(Info + "/playerChengXiang/labelName1"));
		Assert.Equal("官员选举：每周日20点", game.Text(Detail + "/mElectiontimelbl"));

		// worship the king: he answers, and the button is gone
		Assert.True(Host.Find(Detail + "/functionButtons2").activeSelf);
		game.Run("click " + Detail + "/functionButtons2");
		Assert.NotNull(game.Text(Info + "/playerGuoWang/GeneralTalk(Clone)/labelTalk"));
		Assert.Null(Host.Find(Detail + "/functionButtons2"));

		// the next country: another court, its button offers the change, which costs more gold than a new player has
		game.Run("click " + Detail + "/buttonNext");
		Assert.True(Host.RunUntil(() => game.Text(Info + "/playerGuoWang/labelName1") == "貂蝉", 5f), GameFixture.Screen());
		Assert.Equal("转国", game.Text(Detail + "/labelFightName"));
		game.Run("click " + Detail + "/functionButtons0");
		Assert.True(game.Text("DialogViewScript(Clone)/labelDesc") != null, GameFixture.Screen());
		Assert.Equal("你确定要转投蜀国吗？转国会清空你的贡献！", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal("魏国", game.Text("MainUI(Clone)/labelGJ"));
		CloseCountry();
	}

	[Fact]
	public void AffairsShowTheProclamationAndTheRankingsAndTakeADonation()
	{
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons3");
		Assert.Equal("魏国子民，同心协力，共图大业！", game.Text("CountryAffairsViewer(Clone)/CountryAnnouncement(Clone)/labelAnnouncement"));
		Assert.Equal("册封王后", game.Text("CountryAffairsViewer(Clone)/countryButtons0/labelButtonName"));
		string treasury = game.Text("CountryAffairsViewer(Clone)/labelCountryResourse/target");

		// the decrees are the king's: the script's own check
		game.Run("click CountryAffairsViewer(Clone)/countryButtons0");
		Assert.Equal("国王才能进行此操作!", game.Text("MoveUpAlphaTip(Clone)/label"));

		// the country's contribution ranking, the player among the members
		game.Run("click CountryAffairsViewer(Clone)/navipaneItems3");
		Assert.True(Host.RunUntil(() => game.Text("CountryContribution(Clone)/grid/StandingRankDetailItem(Clone)#3/labelRanks0") == "3", 5f), GameFixture.Screen());
		Assert.Equal("赵云", game.Text("CountryContribution(Clone)/grid/StandingRankDetailItem(Clone)#1/labelRanks2"));
		Assert.Equal("捐献铜钱", game.Text("CountryAffairsViewer(Clone)/countryButtons0/labelButtonName"));

		// a donation of 1000 money: the treasury and the player's contribution grow
		string contribution = game.Text("CountryAffairsViewer(Clone)/playerResourse/labelPlayerResourse/target");
		game.Run("click CountryAffairsViewer(Clone)/countryButtons0");
		Assert.Equal("捐献1000铜钱", game.Text("CountryDonationViewer(Clone)/labelButtonMoneys0"));
		Assert.Equal("贡献+10", game.Text("CountryDonationViewer(Clone)/labelPrices0"));
		long money = long.Parse(game.Text("CountryDonationViewer(Clone)/labelMoney"));
		game.Run("click CountryDonationViewer(Clone)/buttonDonation1");
		Assert.Equal("捐献成功，贡献+10", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal((money - 1000).ToString(), game.Text("CountryDonationViewer(Clone)/labelMoney"));
		Assert.Equal((long.Parse(treasury) + 1000).ToString(), game.Text("CountryAffairsViewer(Clone)/labelCountryResourse/target"));
		Assert.Equal((int.Parse(contribution) + 10).ToString(), game.Text("CountryAffairsViewer(Clone)/playerResourse/labelPlayerResourse/target"));
		game.Run("click CountryDonationViewer(Clone)/OnBack");

		// all the gold, 100, then 10 more than the player has left
		game.Run("click CountryAffairsViewer(Clone)/countryButtons1", "click CountryDonationViewer(Clone)/buttonDonation3");
		Assert.Equal("捐献成功，贡献+1000", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click CountryDonationViewer(Clone)/buttonDonation1");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click CountryDonationViewer(Clone)/OnBack", "click CountryAffairsViewer(Clone)/OnBack");
		Assert.Null(Host.Find("CountryAffairsViewer(Clone)"));
		CloseCountry();
	}
}
