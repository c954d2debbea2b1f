/// <summary>
/// Where a gift bag is shown: as a pop-up (the default), or in the item list, which a purchase
/// refreshes instead of closing.
/// </summary>
public enum WhereDisplayLiBao {
	DisplayInPop = 0,
	DisplayInItemList = 1
}
