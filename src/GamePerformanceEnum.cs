using UnityEngine;

/// <summary>
/// Normal 		:  	普通
/// Low 			:	低
/// </summary>
public enum GamePerformanceEnum{
	/// <summary>
	/// Normal is 0, so an unset value reads as Normal.
	/// </summary>
	Normal = 0,
	Low    = 1
}
