/// <summary>
/// GamePlayType.
/// 记录GamePlay场景特有的事件
/// </summary>
public enum GamePlayEnum{
	/// <summary>
	/// 开始游戏计算距离等等信息
	/// </summary>
	PlayHeroRun,
	/// <summary>
	/// 重置人物动画状态
	/// </summary>
	ResetHeroAnimation
}
