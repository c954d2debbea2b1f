/// <summary>
/// Music switch, with ON as 0 and OFF as 1.
/// </summary>
public enum MusicStatueEnum
{
	ON = 0,
	OFF = 1
}
