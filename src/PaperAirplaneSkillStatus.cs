/// <summary>
/// The paper airplane state as HeroController.paperAirplaneSkillStatus holds it: Invalid while it is not flying.
/// </summary>
public static class PaperAirplaneSkillStatus {
	public const SkillStatus Invalid = SkillStatus.None;
}
