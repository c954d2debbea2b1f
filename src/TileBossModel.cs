using UnityEngine;
/// <summary>
/// A boss war at a tile count; bossWar is "BossWarEnum,bossRowId" as in TileSortModel.
/// </summary>
public class TileBossModel {
	private int id;
	private int tilesCount;
	private BossWarEnum bossWar = BossWarEnum.NoBossWar;
	private int bossId;

	public TileBossModel ()
	{
	}

	public void setId(int id)
	{
		this.id = id;
	}

	public int getTilesCount()
	{
		return tilesCount;
	}

	public void setTilesCount(int tilesCount)
	{
		this.tilesCount = tilesCount;
	}

	public void setBossWarInfo(string bossWarInfo)
	{
		string[] infoArray = bossWarInfo.Split(',');
		bossWar = (BossWarEnum)(byte)int.Parse(infoArray[0]);
		bossId = int.Parse(infoArray[1]);
	}
}
