/// <summary>
/// Skill states numbered 0 to 6, with None as 0.
/// </summary>
public enum HeroSkillStatus {
	None = 0,
	Invincible = 1,
	Shield = 2,
	ClockWork = 3,
	PaperAriplane = 4,
	Magnet = 5,
	Wing = 6
}
