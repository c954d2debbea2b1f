/// <summary>
/// Effect phases: Life is 0, Start is 1 and End is 2, declared out of numeric order.
/// </summary>
public enum EffectType {
	Start = 1,
	Life  = 0,
	End = 2
}
