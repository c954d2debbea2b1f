/// <summary>
/// Flying item kinds numbered 0 to 3, with Null as 3.
/// </summary>
public enum FlyItemTypeEnum{
	GoldCoin = 0,
	GoldBox,
	RedBag,
	Null
}
