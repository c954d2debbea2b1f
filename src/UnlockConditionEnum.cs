/// <summary>
/// How a hero was unlocked, for statistics: with items (DaoJu) or by SMS (DuanDai).
/// </summary>
public enum UnlockConditionEnum {
	DaoJu,
	DuanDai
}
