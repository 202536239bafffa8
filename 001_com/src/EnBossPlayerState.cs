// The game's own boss-fight unit states (missing from the first commit): BossObjectUpdateScript's
// FightState, where 0 is waiting and IsFight is set while attacking.
public enum EnBossPlayerState : byte
{
    Wait = 0,
    Atk = 1,
    BeAtk = 2
}
