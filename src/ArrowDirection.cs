/// <summary>
/// Four int-backed arrow directions, explicitly numbered from left as 0 to down as 3.
/// </summary>
public enum ArrowDirection : int {
	left = 0,
	right = 1,
	up = 2,
	down = 3
}
