// The game's own client constants (missing from the first commit), written from their callers.
public static class Config
{
    /// <summary>The guide step (EnterGameResponse.Opration_id) of a role that has done none yet:
    /// entering the game with it opens the create-player screen.</summary>
    public const int FIRST_GUIDE = 0;
}
