/*
 * Byte-backed flags: 0 and 1 switch the boss war, 3 and 4 switch item creation.
 */
using UnityEngine;

public enum BossWarEnum:byte{
	BossWar = 1,
	NoBossWar = 0,
	CreateItems = 3,
	NoCreateItems = 4
}
