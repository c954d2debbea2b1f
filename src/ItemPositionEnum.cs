/// <summary>
/// Item position.
/// </summary>
public enum ItemPositionEnum : byte{
	/// <summary>
	/// Stored as a byte with no 0 member, and the order is the reverse of HeroOnRoadPosition.
	/// </summary>
	Right = 1,
	Middle = 2,
	Left = 3
}
