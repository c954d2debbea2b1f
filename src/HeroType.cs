/// <summary>
/// Hero type.
/// </summary>
public enum HeroType {
	/// <summary>
	/// Hero is 0 and Boss is 1, matching GameTypeEnum by number.
	/// </summary>
	Hero = 0,
	Boss = 1,
	USER = 2
}
