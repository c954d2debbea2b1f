/// <summary>
/// Seven entries, numbered 0 to 6 by declaration order.
/// </summary>
public enum LiBaoZhuFuEnum
{
	CunZhangZhuFu,
	XinShouLiBao,
	MYYDaLiBao,
	XYYNewYearClothes,
	TeShuYouHuiLiBao,
	CunZhangLiWu,
	CunZhangXinFaMing
}
