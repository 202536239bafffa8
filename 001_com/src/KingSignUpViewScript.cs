using com.think.messages;

/// <summary>
/// King-war sign-up (Fight_propress 1: open, 2: the player has signed up). Opened, it asks for the
/// war's state (ReqType 0); the button signs the player up; the server answers with this screen again.
/// </summary>
public class KingSignUpViewScript : KingWarTop {

	public UILabel labelTitle, labelState;
	public UIButtonEventScript buttonSignUp;
	private bool signedUp;

	public KingsFightResponse Response
	{
		set {
			KingsFightResponse resp = value;
			Kings_fight_type = resp.Kings_fight_type;
			signedUp = resp.Fight_propress == 2;
			labelTitle.text = resp.Title;
			labelState.text = signedUp ? "已报名" : "报名中";
			buttonSignUp.setState(!signedUp);
		}
	}

	protected override void _OnStart()
	{
		base._OnStart();
		RequestFactory.SendKingsFightRequest(0,0,0,0,Kings_fight_type);
	}

	private void OnSignUp()
	{
		if(!signedUp)
		{
			RequestFactory.SendKingsFightRequest(1,0,0,0,Kings_fight_type);
		}
	}
}
