/// <summary>
/// 游戏状态
/// </summary>
public enum GameStatusEnum{
	/// <summary>
	/// Ready is 0, so an unset status reads as Ready.
	/// </summary>
	Ready = 0,
	Start = 1,
	Pause = 2,
	GameOver = 3
}
