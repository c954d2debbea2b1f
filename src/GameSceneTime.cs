/// <summary>
/// Scene time, with Day as 0 and Night as 1.
/// </summary>
public enum GameSceneTime{
	Day = 0,
	Night = 1
}
