/// <summary>
/// Hero life states: Die is 0, Live is 1, TryNow is 2.
/// </summary>
public enum HeroLiveStatus {
	Die = 0,
	Live = 1,
	TryNow = 2
}
