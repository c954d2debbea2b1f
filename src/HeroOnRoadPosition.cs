/// <summary>
/// Road lanes: Left is 0, Middle is 1, Right is 2.
/// </summary>
public enum HeroOnRoadPosition {
	Left = 0,
	Middle = 1,
	Right = 2
}
