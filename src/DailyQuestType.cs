/// <summary>
/// daily quest type.
/// </summary>
public enum DailyQuestType
{
	/// <summary>
	/// Each category has a one-digit value, and its subtypes are that digit times 100 plus an
	/// index, so 203 is category 2, index 3.
	/// </summary>
	LuckDrawType = 1,
	LuckDrawType_one = 100,

	AccumulateType = 2,
	AccumulateType_Distance = 200,
	AccumulateType_Jump = 201,
	AccumulateType_Down = 202,
	AccumulateType_GoldCoin = 203,
	AccumulateType_RedBag = 204,

	OnceType = 3,
	OnceType_Distance = 300,
	OnceType_Jump = 301,
	OnceType_Down = 302,
	OnceType_GoldCoin = 303,
	OnceType_RedBag = 304,
  
	BossWarType = 4,
	BossWarType_Htl = 400,

	ItemBuyType = 5,
	ItemBuyType_XiChenQi = 500,
	ItemBuyType_HuDun = 501,
	ItemBuyType_FeiXingQi = 502,
	ItemBuyType_ShuangBeiXingXing = 503,

	/// <summary>
	/// Buy and use subtypes share the same index order, so 502 and 602 both end in FeiXingQi.
	/// </summary>
	ItemUseType = 6,
	ItemUseType_XiChenQi = 600,
	ItemUseType_HuDun = 601,
	ItemUseType_FeiXingQi = 602,
	ItemUseType_ShuangBeiXingXing = 603
}
