/// <summary>
/// Shared constants.
/// </summary>
public class GameConfig {
	public const char COMMA = ',';
	public const int FIVE_HUNDRED = 500;
	public const int THOUSAND = 1000;
}
