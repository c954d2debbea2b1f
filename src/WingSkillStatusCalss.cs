/// <summary>
/// The wing state names CameraPoint compares HeroController.wingSkillStatus with.
/// </summary>
public static class WingSkillStatusCalss {
	public const SkillStatus None = SkillStatus.None;
}
