/// <summary>
/// Panel event identifiers take implicit values 0 to 35 in declaration order. Inserting or
/// reordering a member shifts every later value, which matters wherever these values are stored or
/// compared as integers.
/// </summary>
public enum GamePlayPanelEnum
{
	DisplayReliveButton,
	OnUpdateAchieveModels,
	OnShowTotalWealth,
	OnShowItemCount,
	OnChangeHero,
	OnShowSignItems,
	OnShowHeroInfo,
	OnShowHeroLevelInfo,
	OnShowNowHeroToLevelUp,
	OnLoadingHeroIcons,
	OnHeroIdToUnlockUp,
	OnUnlockOrLevelUp,
	OnRepositoin,
	OnReSetAchieveGrid,
	OnShowPlayerLever,
	PreviousHeroSelect,
	NextHeroSelect,
	UpdateTipsBackGroudLabel,
	NowHeroFingerDown,
	OnSelectHero,
	OnHeroMoveLeft,
	OnHeroMoveRight,
	UpdateRankListShowInfo,
	ShowPlayerStatueInfo,
	OnSetItemUIType,
	OpenRankPanel,
	CreateRankList,
	ChangeEffect,
	ShowActivityGuide,
	ShowThisPanel,
	ShowSignPanel,
	UpdateAllGoods,
	ShowCunZhangZhuFu,
	UpdateAllGiftBag,
	TitlesSelectedResetUI,
	UpdateTitlesInPlayerInfo
}
