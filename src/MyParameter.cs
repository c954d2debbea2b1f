/// <summary>
/// Ids and values from the config tables that the code names.
/// </summary>
public class MyParameter {
	/// <summary>
	/// The hero type that the hero select shows.
	/// </summary>
	public class HeroUnLockType {
		public const HeroType Anjin = HeroType.USER;
	}

	//英雄Id
	public const int xyyHeroId = 1001;
	public const int myyHeroId = 1002;
	public const int lyyHeroId = 1003;
	public const int xhhHeroId = 1004;
	public const int xxxHeroId = 1005;
	public const int fyyHeroId = 1006;

	//时装Id
	public const int myyMoRenClothesId = 2011;
	public const int xyyCunJieClothesId = 2002;
	//ClothesModel.getIsMoRen of the outfit unlocked on the first start
	public const int moRenUnlockClothes = 2;

	//碎片道具Id，抽奖抽到后累计解锁时装
	public const int shouHuaId = 3020;
	public const int yiFuId = 3021;
	public const int weiJingId = 3022;
	public const int lingDangId = 3023;

	//抽奖
	public const int luckDrawCostId = 3010;
	public const int luckDrawPrice = 888;
	//碎片已够时改给的抽奖奖励
	public const int moRenLuckDrawPrizeId = 8001;

	//成就
	public const int moRenAchieveModelId = 10261;
	public const int unlockHeroCountAchieveId = 10161;

	//签到循环天数
	public const int signInLoopDays = 7;

	//TileSpeed_Config 之后的最高速度
	public const float topFloatSpeed = 27f;
}
