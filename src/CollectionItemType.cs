/// <summary>
/// Two collectible kinds, with RedBag as 0 and GoldBox as 1.
/// </summary>
public enum CollectionItemType {
	RedBag = 0,
	GoldBox = 1,
}
