/// <summary>
/// Static item ids with explicit values from 3001 to 3012, listed out of numeric order.
/// </summary>
public enum ItemTypeStaticEnum{
	Gem = 3011,
	Star = 3010,
	DoubleGoldCoin = 3012,
	VacuumCleaner = 3002,
	Shield = 3003,
	Aircraft = 3001 
}
