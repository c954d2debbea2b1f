/// <summary>
/// Defines 26 achievement kinds numbered 0 to 25 by declaration order: 20 prefixed Total, then 5
/// prefixed Once, then NewPlayerGide as 25.
/// </summary>
public enum AchieveTypeEnum{
	TotalRunDistance,
	TotalDown,
	TotalJump,
	TotalKillBoss,
	TotalGoldCoin,
	TotalRelive,
	TotalRoleUnlock,
	TotalRoleFullLv,
	TotalGameTimes,
	TotalLuckDrawTimes,
	TotalSignInDays,
	TotalBuyMixItems,
	TotalBuyWingItem,
	TotalBuyMangetItem,
	TotalBuyShieldItem,
	TotalBuyDoubleGoldCoinItem,
	TotalUseWingItem,
	TotalUseMangetItem,
	TotalUseShieldItem,
	TotalUseDoubleGoldCoinItem,
	OnceRunDistance,
	OnceDownCount,
	OnceJumpCount,
	OnceGetGoldCoinCount,
	OnceGetScore,
	NewPlayerGide
}
