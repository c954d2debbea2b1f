/// <summary>
/// Why currency was gained or spent, for statistics.
/// </summary>
public enum VirtualMoneyReason {
	Buy,
	LuckDraw,
	Sign,
	LiBao,
	ItemBuy,
	RedBag,
	DailyDuty,
	ChengHaoHuoQu,
	AlertName,
	RoleUpgrade,
	SkillUpgrade,
	Settlement,
	BossLevelAward
}
