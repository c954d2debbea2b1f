/// <summary>
/// The way the main menu's hero icons turn when the selection moves.
/// </summary>
public enum TrunType {
	Left,
	Right
}
