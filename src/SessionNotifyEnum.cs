/// <summary>
/// Session notifications, explicitly numbered 0 to 6.
/// </summary>
public enum SessionNotifyEnum{
	OnPlayerLogin = 0,
	OnDownloadBackdata = 1,
	OnDownNotice = 2,
	OnPlayBGMusic = 3,
	StopAudio = 4,
	OnChangeVolume = 5,
	LoadSecens = 6
}
