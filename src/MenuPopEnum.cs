/// <summary>
/// Menu popup identifiers, explicitly numbered 0 to 15 without gaps in declaration order.
/// </summary>
public enum MenuPopEnum {
	Challenge = 0,
	ExplainTips = 1,
	RankAndRedenvelops = 2,
	SignPop = 3,
	SuperMaket = 4,
	UnClockRole = 5,
	ClickStartGame = 6,
	Setting = 7,
	Update = 8,
	ActivityLevel = 9,
	PlayerInfo = 10,
	GongGao = 11,
	Prize360LoginPop = 12,
	WeiChatSharePrizePop = 13,
	ShowHeroUnlcokSuccess = 14,
	ShowFinishTitleSuccess = 15
}
