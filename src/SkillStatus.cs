/// <summary>
/// Skill state, with None as 0 and SkillActive as 1.
/// </summary>
public enum SkillStatus{
	None = 0,
	SkillActive = 1
}
