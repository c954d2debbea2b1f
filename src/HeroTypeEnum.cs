/// <summary>
/// 英雄类型
/// </summary>
public enum HeroTypeEnum{
	/// <summary>
	/// Values are contiguous from 0 to 5, in declaration order.
	/// </summary>
	XYY = 0,
	LYY = 1,
	MYY = 2,
	XHH = 3,
	XXX = 4,
	FYY = 5
}
