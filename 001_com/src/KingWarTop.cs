/// <summary>
/// Base of the king-war screens: the tournament they show. Kings_fight_type 0 is this server's war
/// (request type 80), any other value the cross-server war (82). The KingsFightRequest ReqType the
/// screens send: 0 the war's state, 1 sign up, 2-5 the fights of the rounds of 16, 8, 4 and 2, 6 bets, 8 the champion
/// (salute), 9 the history, 13 the player's own fights.
/// </summary>
public abstract class KingWarTop : SceneViewer {

	private byte kings_fight_type;

	public virtual byte Kings_fight_type {
		get {
			return kings_fight_type;
		}
		set {
			kings_fight_type = value;
		}
	}
}
