using UnityEngine;
/// <summary>
/// The hero's speed and the difficulty from one tile count of a run.
/// </summary>
public class TileSpeedModel {
	private int id;
	private int tilesCount;
	private float heroSpeed;
	private int diffcult;

	public TileSpeedModel ()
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

	public float getHeroSpeed()
	{
		return heroSpeed;
	}

	public void setHeroSpeed(float heroSpeed)
	{
		this.heroSpeed = heroSpeed;
	}

	public int getDiffcult()
	{
		return diffcult;
	}

	public void setDiffcult(int diffcult)
	{
		this.diffcult = diffcult;
	}
}
