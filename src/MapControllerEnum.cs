/// <summary>
/// Map controller events 0 to 6; the last two continue implicitly after 4.
/// </summary>
public enum MapControllerEnum{
	CreateMapTileFinish = 0,
	UpdateTile = 1,
	StartTile = 2,
	ChangeTilesCollider = 3,
	RestartSetup = 4,
	ChangeForkRoadType,
	ChangeBossWarType
}
