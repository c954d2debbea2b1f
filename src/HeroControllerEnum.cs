/// <summary>
/// Hero controller events, explicitly numbered 0 to 12 in declaration order and starting with
/// InitHero as 0.
/// </summary>
public enum HeroControllerEnum{
	InitHero = 0,
	IntoArcMap = 1,
	IntoRightArcFlag = 2,
	IntoLeftArcFlag = 3,
	InitTargetPosition = 4,
	OnHeroWithHurt = 5,
	OnHeroRelive = 6,
	ReleaseSkill = 7,
	TriggerBoss = 8,
	BossWarFinish = 9,
	StopHorizontalMove = 10,
	RightArcFinish = 11,
	LeftArcFinish = 12
}
