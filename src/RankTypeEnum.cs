/// <summary>
/// Rank kinds, with Score as 0 and RedBag implicitly 1.
/// </summary>
public enum RankTypeEnum {
	Score = 0,
	RedBag
}
