/*
 * Byte-backed fork road kinds, Tile as 1 and BossWar as 2; none is zero.
 */
using UnityEngine;

public enum ForkRoadType:byte
{
	Tile = 1,
	BossWar = 2
}
