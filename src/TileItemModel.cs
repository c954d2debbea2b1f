using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Item groups for the spawn points of a tile: groups split by ';', the item group codes of one
/// spawn point by ',', as in TileAndItemModel; "1;2,3" gives [[1],[2,3]].
/// </summary>
public class TileItemModel {
	private int id;
	private int mark;
	private int tileType;
	private List<int>[] itemsId;

	public TileItemModel ()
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

	public int getMark()
	{
		return mark;
	}

	public void setMark(int mark)
	{
		this.mark = mark;
	}

	public int getTileType()
	{
		return tileType;
	}

	public void setItems(string items)
	{
		string[] groupArray = items.Trim().Split(';');
		int count = groupArray.Length;
		// A trailing ';' leaves an empty last group, which is dropped.
		if(string.IsNullOrEmpty(groupArray[count - 1])){
			count--;
		}
		itemsId = new List<int>[count];
		for(int i = 0; i < count; i++){
			itemsId[i] = new List<int>();
			string[] itemArray = groupArray[i].Split(',');
			for(int j = 0; j < itemArray.Length; j++){
				itemsId[i].Add(int.Parse(itemArray[j]));
			}
		}
	}

	public List<int>[] getItemsId()
	{
		return itemsId;
	}
}
