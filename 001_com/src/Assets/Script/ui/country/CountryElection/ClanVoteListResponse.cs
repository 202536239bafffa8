namespace Assets.Script.ui.country.CountryElection {
	/// <summary>
	/// No members are declared here, yet the election viewer reads OfficerList and IsVote from a
	/// type of this name.
	/// </summary>
	internal class ClanVoteListResponse {
	}
}
