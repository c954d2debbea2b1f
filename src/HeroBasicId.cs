/// <summary>
/// Hero ids the code names (Hero_Config).
/// </summary>
public class HeroBasicId {
	public const int LYY = 1003;
}
