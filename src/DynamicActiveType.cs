/*
 * Byte-backed motion kinds numbered 1 to 5; none of them is zero.
 */
using UnityEngine;

public enum DynamicActiveType:byte{
	DownFromLeft = 1,
	DownFromRight = 2,
	Roll = 3,
	MoveFromLeft = 4,
	MoveFromRight = 5
}
