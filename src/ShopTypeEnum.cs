/// <summary>
/// Mix is 0; Wing, Manget and Shield are 3001 to 3003; DoubleGoldCoin is 3012.
/// </summary>
public enum ShopTypeEnum{
	Mix = 0,
	Wing = 3001, 
	Manget,
	Shield,
	DoubleGoldCoin = 3012
}
