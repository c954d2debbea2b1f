using UnityEngine;
/// <summary>
/// The tile laid at one tile count of a sort: tiles lists the tile ids to choose from, "11,12";
/// bossWar is "BossWarEnum,bossRowId", e.g. "1,1" starts the boss war of Boss_Config row 1 and
/// "0,0" none.
/// </summary>
public class TileSortModel {
	private int id;
	private int tilesCount;
	private int[] tileIds;
	private int tileId;
	private BossWarEnum bossWar = BossWarEnum.NoBossWar;
	private int bossId;
	private int diffcult = 1;
	private float heroSpeed;
	private TileSortTypeEnum tileSortType = TileSortTypeEnum.TypeA;
	private int tileItemId;

	public TileSortModel ()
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

	public void setTiles(string tiles)
	{
		string[] tileArray = tiles.Split(',');
		tileIds = new int[tileArray.Length];
		for(int i = 0; i < tileArray.Length; i++){
			tileIds[i] = int.Parse(tileArray[i]);
		}
		tileId = tileIds[0];
	}

	/// <summary>
	/// Draws one of the tile ids; getTileId then gives the same one.
	/// </summary>
	public int getTiles()
	{
		tileId = tileIds[Random.Range(0, tileIds.Length)];
		return tileId;
	}

	/// <summary>
	/// The tile last drawn by getTiles, at first the first one listed.
	/// </summary>
	public int getTileId()
	{
		return tileId;
	}

	public void setBossWarInfo(string bossWarInfo)
	{
		string[] infoArray = bossWarInfo.Split(',');
		bossWar = (BossWarEnum)(byte)int.Parse(infoArray[0]);
		bossId = int.Parse(infoArray[1]);
	}

	public BossWarEnum getBossWar()
	{
		return bossWar;
	}

	public int getBossId()
	{
		return bossId;
	}

	public int getDiffcult()
	{
		return diffcult;
	}

	public void setDiffcult(int diffcult)
	{
		this.diffcult = diffcult;
	}

	public float getHeroSpeed()
	{
		return heroSpeed;
	}

	public void setHeroSpeed(float heroSpeed)
	{
		this.heroSpeed = heroSpeed;
	}

	public TileSortTypeEnum getTileSortType()
	{
		return tileSortType;
	}

	public void setTileSortType(TileSortTypeEnum tileSortType)
	{
		this.tileSortType = tileSortType;
	}

	public int getTileItemId()
	{
		return tileItemId;
	}

	public void setTileItemId(string tileItemId)
	{
		this.tileItemId = int.Parse(tileItemId);
	}
}
