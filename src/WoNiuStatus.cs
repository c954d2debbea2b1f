/// <summary>
/// The snail (woNiu) state as HeroController.woNiuStatus holds it: Invalid while no snail carries the hero.
/// </summary>
public static class WoNiuStatus {
	public const SkillStatus Invalid = SkillStatus.None;
}
