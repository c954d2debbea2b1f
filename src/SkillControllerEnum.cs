/// <summary>
/// A single skill controller event, OnSkillTrigger, with value 0.
/// </summary>
public enum SkillControllerEnum{
	OnSkillTrigger
}
