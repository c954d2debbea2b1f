using UnityEngine;

/// <summary>
/// // 1X1大小一般障碍物  2X1 两格大小障碍物   3X1 三格大小障碍物  4X1 长度为四的  5X1 大小不定障碍物
/// </summary>
public enum ObstructSize:byte{
	/// <summary>
	/// Stored as a byte with no 0 member. Small is 5, listed last.
	/// </summary>
	Normal = 1,
	TwoRoad = 2,
	ThreeRoad = 3,
	Long = 4,
	Small = 5
}
