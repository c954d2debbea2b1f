/// <summary>
/// The shape of a tile (Tile_Config's type attribute).
/// </summary>
public enum TileTypeEnum {
	Line = 0,
	Ramp = 1,
	Narrow = 2,
	Spiral = 3,
	ForkRoad = 4
}
