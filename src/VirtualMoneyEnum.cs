/// <summary>
/// The two currencies; the values are their item ids, since callers cast item ids to it.
/// </summary>
public enum VirtualMoneyEnum {
	Star = 3010,
	Gem = 3011
}
