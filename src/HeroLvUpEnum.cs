/// <summary>
/// Level-up routes listed from high to low: Coin is 2, SMS is 1, None is 0.
/// </summary>
public enum HeroLvUpEnum{
	Coin = 2,
	SMS = 1,
	None = 0
}
