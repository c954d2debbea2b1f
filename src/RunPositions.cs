public enum RunPositions {
	/// <summary>
	/// ground is 0 and is the default value.
	/// </summary>
	ground = 0,
	bus = 1,
	station = 2,
	air = 3
}
