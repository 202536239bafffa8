// The game's own ServerRequest.Type values (missing from the first commit), written from their
// callers; RobotScript sends 2 with a new name, PlayerListView sends 4 with the chosen role.
public enum ServerRequestType
{
    /// <summary>The server list (answered by ServerListResponse, ResType 0).</summary>
    GET_SERVERLIST_RQUEST = 1,
    /// <summary>Creates the role with the name, sex and head icon sent.</summary>
    PLAYER_NAME_REQUEST = 2,
    /// <summary>Enters the chosen server.</summary>
    ENTER_GAME_RQUEST = 3
}
