/// <summary>
/// Eight panel controller events, numbered 0 to 7 by declaration order.
/// </summary>
public enum GamePlayPanelControllerEnum{
	ShowCoolDown,	
	ShowRelivePanel,
	UpdateHP,
	StartCountDown,
	OnChangeActivityName,
	OnActivityFinish,
	OnActivityDie,
	UpdateInfo
}
