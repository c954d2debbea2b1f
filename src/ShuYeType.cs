/// <summary>
/// Sign type.
/// </summary>
public enum ShuYeType{
	/// <summary>
	/// Start is 0 and is the default value.
	/// </summary>
	Start,
	Stop
}
