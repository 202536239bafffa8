// The game's own general specialties (missing from the first commit), GeneralResponse.Specialty_type,
// from 0: it indexes the specialty panes of MJViewScript (and MiJiItem.miji_type is it plus one).
public enum Specialty : byte
{
    /// <summary>武力 (Power).</summary>
    GUWU = 0,
    /// <summary>绝技 (Skill).</summary>
    JIJI = 1,
    /// <summary>智谋 (Magic).</summary>
    ZHIMOU = 2
}
