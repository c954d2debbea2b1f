/// <summary>
/// Crab movement direction, with LeftToRight as 0 and RightToLeft as 1.
/// </summary>
public enum CrabMoveType {
	LeftToRight = 0,
	RightToLeft = 1
}
