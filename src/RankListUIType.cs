/// <summary>
/// Rank list screens, with Main as 0 and GameOver as 1.
/// </summary>
public enum RankListUIType {
	Main = 0,
	GameOver = 1
}
