using com.think.messages;

/// <summary>
/// King-war bets: the fight open for bets, its two players and the player's bet on it. Setting
/// Kings_fight_type asks for it (ReqType 6); keys 1 and 2 bet the money typed in on the first or the
/// second player (ReqType 6 with the fight, the player and the money), once.
/// </summary>
public class KingWarBetViewScript : KingWarTop {

	public UILabel labelUser, labelTarget, labelBet;
	public UIInput inputMoney;
	private BetMsgResponse response;

	public override byte Kings_fight_type {
		get {
			return base.Kings_fight_type;
		}
		set {
			base.Kings_fight_type = value;
			RequestFactory.SendKingsFightRequest(6,0,0,0,Kings_fight_type);
		}
	}

	public BetMsgResponse Response
	{
		set {
			response = value;
			labelUser.text = response.User_name;
			labelTarget.text = response.Target_name;
			if(response.Bet_user_id == 0)
			{
				labelBet.text = "未押注";
			}
			else
			{
				string name = response.Bet_user_id == response.User_id ? response.User_name : response.Target_name;
				labelBet.text = "已押注" + name + "：" + response.Bet_money;
			}
		}
	}

	private void OnBet(int keyEvent)
	{
		int money;
		if(response != null && response.Bet_user_id == 0 && int.TryParse(inputMoney.text, out money) && money > 0)
		{
			int userId = keyEvent == 1 ? response.User_id : response.Target_id;
			RequestFactory.SendKingsFightRequest(6,response.Fight_id,userId,money,Kings_fight_type);
		}
	}
}
