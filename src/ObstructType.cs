using UnityEngine;

/// <summary>
/// Dynamic 动态生成  Static 静态创建
/// </summary>
public enum ObstructType
{
	/// <summary>
	/// Dynamic is 0 here, while BusType has Static as 0.
	/// </summary>
	Dynamic,
	Static
}
