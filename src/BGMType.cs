using UnityEngine;

/// <summary>
/// BGM type.
/// </summary>
public enum BGMType {
	/// <summary>
	/// Implicit values run from 0 to 3, with HomeBGM as the default.
	/// </summary>
	HomeBGM,
	BattleBGM,
	BossWarBGM,
	LoadingBGM
}
