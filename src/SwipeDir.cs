/// <summary>
/// The direction GamePlay reads from a touch swipe; None when the finger moved too little.
/// </summary>
public enum SwipeDir {
	None,
	Up,
	Down,
	Left,
	Right
}
