/*
 * Holds one DiffcultModel config row and turns its comma-separated tiles and items strings into
 * int arrays on demand. getTilesId and getItemsId reparse on every call and store the result in
 * tilesId and itemsId, so those fields reflect the last call and not the current strings.
 * tilesCount is set on its own and is not derived from tiles.
 */
using UnityEngine;
public class DiffcultModel  {
	
	private int id;
	private string name;
	/// <summary>
	/// 路块集合
	/// </summary>
	private string tiles;
	/// <summary>
	/// 掉落道具集合
	/// </summary>
	private string items;
	/// <summary>
	/// 路块个数
	/// </summary>
	private int tilesCount;

	private int[] tilesId;

	private int[] itemsId;

	/// <summary>
	/// The fork road identifier.
	/// </summary>
	private int forkRoadId;
	
	public DiffcultModel ()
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
	
	public string getName()
	{
		return name;
	}
	
	public void setName(string name)
	{
		this.name = name;
	}
	
	public string getTiles()
	{
		return tiles;
	}
	
	public void setTiles(string tiles)
	{
		this.tiles = tiles;
	}

	public int[] getTilesId(){
		if(string.IsNullOrEmpty(tiles)){
			return null;
		}
		
		//如果配置是尾带','则排除最后一条
		string[] tileIdArray = tiles.Split(',');
		if(tileIdArray == null || tileIdArray.Length == 0){
			return null;
		}
		int length = tileIdArray.Length;
		// Only one trailing empty piece is dropped, so "1,2,3," gives [1, 2, 3].
		if(string.IsNullOrEmpty(tileIdArray[length - 1])){
			length --;
		}
		// A fresh array is built on each call, so a caller that changes the returned array does
		// not affect later results.
		tilesId = new int[length];
		for(int i = 0;i < length; i ++){
			tilesId[i] = int.Parse(tileIdArray[i]);
		}
		
		return tilesId;
	}
	
	public string getItems()
	{
		return items;
	}
	
	public void setItems(string items)
	{
		this.items = items;
	}

	public int[] getItemsId(){
		if(string.IsNullOrEmpty(items)){
			return null;
		}
		
		//如果配置是尾带','则排除最后一条id
		string[] itemIdArray = items.Split(',');
		if(itemIdArray == null || itemIdArray.Length == 0){
			return null;
		}
		int length = itemIdArray.Length;
		// This follows the same trailing-comma rule as getTilesId, so "7,8," gives [7, 8].
		if(string.IsNullOrEmpty(itemIdArray[length - 1])){
			length --;
		}
		itemsId = new int[length];
		for(int i = 0;i < length; i ++){
			itemsId[i] = int.Parse(itemIdArray[i]);
		}
		return itemsId;
	}
	
	public int getTilesCount()
	{
		return tilesCount;
	}
	
	public void setTilesCount(int tilesCount)
	{
		this.tilesCount = tilesCount;
	}
	
	/// <summary>
	/// The fork road identifier.
	/// </summary>
	public int getForkRoadId()
	{
		return forkRoadId;
	}
	
	/// <summary>
	/// The fork road identifier.
	/// </summary>
	public void setForkRoadId(int forkRoadId)
	{
		this.forkRoadId = forkRoadId;
	}
}
