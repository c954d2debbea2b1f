/// <summary>
/// Four guide stages, explicitly numbered 0 to 3.
/// </summary>
public enum GuideEnum{
	StartGameGuide = 0,
	GameOperateGuide = 1,
	UpgradeGuide = 2, 
	LuckDrawGuide = 3
}
