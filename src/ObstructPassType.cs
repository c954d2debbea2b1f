using UnityEngine;

/// <summary>
/// Obstruct pass type.
/// </summary>
public enum ObstructPassType:byte{
	/// <summary>
	/// Stored as a byte with no 0 member, so the default value names no member.
	/// </summary>
	Normal = 1,
	Jump = 2,
	Down = 3
}
