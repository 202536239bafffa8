// The game's own team-dungeon operations (missing from the first commit), GVE_FightCreateRequest.Type;
// the scripts send 0 (open the teams) and 1 (create a team) as literals.
namespace com.think.data.cache.player
{
    public enum GVEOperationType : byte
    {
        RequestInto = 2,
        Exit = 3,
        Kick = 4,
        Dismiss = 5,
        Invite = 6,
        RequestFight = 7,
        /// <summary>Sent as the team screen closes.</summary>
        RequestStatus = 8
    }
}
