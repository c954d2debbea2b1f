/// <summary>
/// Nineteen charging point entries, numbered 0 to 18 in declaration order from ContinueGame.
/// </summary>
public enum ChargingPoinEnum{
	ContinueGame = 0,
	SuperRevive,
	Gem20,
	Gem50, 
	Gem210, 
	Star2000,
	Star7000,
	Star12000,
	Star40000,
	OneKeyFullLv,
	MYYDaLiBao,
	UnclockLYY,
	UnclockXHH,
	XinShouLiBao,
	YangCunBaoZang,
	UnclockXYY,
	SignPop,
	RechargePop,
	YYClothesLiBao
}
