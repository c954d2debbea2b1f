/*
 * Byte-backed road directions: Default is 0, then Middle, Left and Right take 1 to 3.
 */
using UnityEngine;

public enum RoadDirectionTypeEnum:byte{
	Default = 0,
	Middle = 1,
	Left = 2,
	Right = 3
}
