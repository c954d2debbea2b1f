/// <summary>
/// Item statistics reasons, explicitly numbered 0 to 6.
/// </summary>
public enum ItemStatisticalReasonEnum{
	LuckDraw = 0,
	Buy = 1,
	SignReward = 2,
	CombatConsume = 3,
	RedBag = 4,
	DailyDuty = 5,
	LiBao = 6
}
