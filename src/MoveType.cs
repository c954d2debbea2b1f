/// <summary>
/// Move type.
/// </summary>
public enum MoveType
{
	/// <summary>
	/// Values are once 0, loop 1 and pingpong 2, and once is the default.
	/// </summary>
	once,
	loop,
	pingpong
}
