/// <summary>
/// The wing state as HeroController.wingSkillStatus holds it: Invalid while no wing is flying.
/// </summary>
public static class WingSkillStatus {
	public const SkillStatus Invalid = SkillStatus.None;
}
