/// <summary>
/// Identifies alert texts by numbers 12001 to 12040, and no member takes 12014. The explicit values
/// give UnLockHero 12024, below FullLevel at 12025 and Upgrade at 12026, although it is listed
/// after them.
/// </summary>
public enum AlertTextIdEnum{
	PleaseUnlockHero = 12001,
	HeroUnlockSuccess,
	LevelUpSuccess,
	LackOfGoldCoin,
	LackOfDiamond,
	HaveBeenFullLv,
	RechargeSuccess,
	RechargeFailure,
	BuyItemSuccess,
	BuyItemFailure,
	SDKError,
	PleaseInputSDK,
	LuckDrawGet,
	BuyMYYGiftBagSuccess = 12015,
	GetPrizeSuccess,
	CanGetAchievePrize,
	UseItemSuccess,
	PleaseBuyItem,
	ReliveSeccess,
	ReliveFailure,
	GetAchieve,
	BossComing,
	FullLevel = 12025,
	Upgrade,
	UnLockHero = 12024,
	NotInTheRankList = 12027,
	MoRenNickName,
	ResetNickNameSuccess,
	ResetNickNameFailure,
	NickNameCanNotIsNull,
	NickNameOutOfLength,
	NickNameFeiFaZiFu,
	HeroIsLock,
	TimeOut,
	HaveNoNet,
	ZuoBi,
	NowRecharge,
	GouMai,
	HaiCha
}
