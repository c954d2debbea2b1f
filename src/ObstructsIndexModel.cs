using UnityEngine;
/// <summary>
/// One entry of the pool that starts a TileAndItem chain.
/// </summary>
public class ObstructsIndexModel {
	private int id;
	private int tileAndItemId;

	public ObstructsIndexModel ()
	{
	}

	public void setId(int id)
	{
		this.id = id;
	}

	public int getTileAndItemId()
	{
		return tileAndItemId;
	}

	public void setTileAndItemId(int tileAndItemId)
	{
		this.tileAndItemId = tileAndItemId;
	}
}
