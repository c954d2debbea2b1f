/// <summary>
/// Two game modes, with Normal as 0 and Boss as 1.
/// </summary>
public enum GameTypeEnum{
	Normal = 0,
	Boss = 1
}
