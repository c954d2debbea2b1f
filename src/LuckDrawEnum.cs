/// <summary>
/// Draw type.
/// </summary>
public enum LuckDrawEnum : byte{
	/// <summary>
	/// Stored as a byte with no 0 member. Hero is 1 although it is listed last.
	/// </summary>
	Item = 2,
	Hero = 1
}
