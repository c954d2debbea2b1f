/// <summary>
/// Number kinds, with ItemNum as 0 and AchieveNum as 1.
/// </summary>
public enum NumberType{
	ItemNum = 0,
	AchieveNum = 1
}
