/// <summary>
/// Item purchase screens, with Main as 0 and GamePlay as 1.
/// </summary>
public enum ItemBuyUIType {
	Main = 0,
	GamePlay = 1
}
