/// <summary>
/// Unlock routes: None is 0, SMS is 1, Item is 2.
/// </summary>
public enum HeroUnlockEnum{
	None = 0,
	SMS = 1,
	Item = 2
}
