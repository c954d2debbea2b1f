using UnityEngine;
/// <summary>
/// One road tile: its prefab, shape (type), scene and length; tileType is the code
/// TileAndItem_Config picks tiles by.
/// </summary>
public class TileModel {
	private int id;
	private TileTypeEnum type;
	private string name;
	private int difficult;
	private string assetPath;
	private int sceneId;
	private int distance;
	private int tileType;

	public TileModel ()
	{
	}

	public int getId()
	{
		return id;
	}

	public void setId(int id)
	{
		this.id = id;
	}

	public TileTypeEnum getType()
	{
		return type;
	}

	public void setType(TileTypeEnum type)
	{
		this.type = type;
	}

	public string getName()
	{
		return name;
	}

	public void setName(string name)
	{
		this.name = name;
	}

	public int getDifficult()
	{
		return difficult;
	}

	public void setDifficult(int difficult)
	{
		this.difficult = difficult;
	}

	public string getAssetPath()
	{
		return assetPath;
	}

	public void setAssetPath(string assetPath)
	{
		this.assetPath = assetPath;
	}

	public int getSceneId()
	{
		return sceneId;
	}

	public void setSceneId(int sceneId)
	{
		this.sceneId = sceneId;
	}

	/// <summary>
	/// The length the tile adds to the run's distance.
	/// </summary>
	public int getDistance()
	{
		return distance;
	}

	public void setDistance(int distance)
	{
		this.distance = distance;
	}

	public int getTileType()
	{
		return tileType;
	}

	public void setTileType(int tileType)
	{
		this.tileType = tileType;
	}
}
