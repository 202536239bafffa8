// The game's own NewPlunderRequest.Type steps (missing from the first commit), beside the literal
// ones the plunder screens send (0 open, 1 slogan, 3 attack, 4 and 5 garrison, 6..9).
public enum NEW_PLUNDER_STEP : byte
{
    /// <summary>Looks for another player (as PlunderEntranceViewer's 2).</summary>
    STEP_NEW_SKIP_PLAYER = 2,
    /// <summary>Attacks the player shown (as PlunderPlayerViewer's 3).</summary>
    STEP_PK = 3,
    STEP_SHUFFLE = 10,
    STEP_SELECT_COUNTRY = 11
}
