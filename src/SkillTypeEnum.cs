/// <summary>
/// The kind of a skill (Skill_Config's type attribute, stored as a byte); SkillController starts
/// the skill class of the kind. The first six follow HeroSkillStatus.
/// </summary>
public enum SkillTypeEnum : byte {
	None = 0,
	Invincible = 1,
	Shield = 2,
	ClockWork = 3,
	PaperAirplane = 4,
	Magnet = 5,
	Wing = 6,
	SuperMagnet = 7,
	DoubleGoldCoin = 8,
	WoNiu = 9,
	Relive = 10,
	Cake = 11,
	GoldCoin = 12,
	BossLighting = 13,
	BossThrowItems = 14
}
