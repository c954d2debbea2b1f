/// <summary>
/// The tile sorts of TileSortTest_Config (its tileType attribute, stored as a byte): A to E for
/// the run, First5A to First5E for the first five tiles.
/// </summary>
public enum TileSortTypeEnum : byte {
	TypeA = 1,
	TypeB = 2,
	TypeC = 3,
	TypeD = 4,
	TypeE = 5,
	TypeFirst5A = 6,
	TypeFirst5B = 7,
	TypeFirst5C = 8,
	TypeFirst5D = 9,
	TypeFirst5E = 10
}
