/// <summary>
/// Skill price ids, numbered consecutively from 50001 to 50004.
/// </summary>
public enum SkillPriceType{
	Shield = 50001,
	Menget = 50002,
	WuDiChongCi = 50003,
	ScoreAddition = 50004
}
