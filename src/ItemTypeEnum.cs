/// <summary>
/// Byte-backed item kinds with explicit values 1 to 13. After those, HeroUseItem, RayGameObject and
/// InGameItem take 14, 15 and 16.
/// </summary>
public enum ItemTypeEnum : byte {
	GoldCoin = 1,
	SmallGoldCoin = 2,
	IdleXingXing = 3,
	IdleRabbit = 4,
	BackRabbit = 5,
	shiZhuZhangAi01 = 6,
	shiZhuZhangAi02 = 7,
	shiZhuZhangAi03 = 8,
	lanSeZhangAi01 = 9,
	lanSeZhangAi02 = 10,
	lanSeZhangAi03 = 11,
	DynamicObstruct = 12,
	MixObstruct = 13,
	HeroUseItem,
	RayGameObject,
	InGameItem		
}
