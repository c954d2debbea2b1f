/*
 * Holds one tile's id, next id, type and item groups. setItemTypeList parses text such as "1,2;3;"
 * into one int list per semicolon group, here [1,2] and [3].
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class TileAndItemModel {
	private int id;
	private int nextId;
	private int tileType;
	private List<int> [] itemTypeList;
	
	public int getId(){
		return id;
	}
	public void setId(int id){
		this.id = id;
	}
	public int getNextId(){
		return nextId;
	}
	public void setNextId(int nextId){
		this.nextId = nextId;
	}
	public int getTileType(){
		return tileType;
	}
	public void setTileType(int tileType){
		this.tileType = tileType;
	}
	
	public void setItemTypeList(string items){
		// Null or empty input leaves the previous list in place, or null if none was set.
		if(String.IsNullOrEmpty(items)) 
		{
			Debug.Log("string items is null in TileAndItemModel.setItemTypeList");
			return;	
		}
		
		string[] groupArray = items.Trim().Split(';');
		if(groupArray == null || groupArray.Length == 0) 
		{
			Debug.Log("string items '分号;' is null in TileAndItemModel.setItemTypeList");
			return;
		}
		int groupCount = groupArray.Length;
		//防止出现空的情况
		if(string.IsNullOrEmpty(groupArray[groupCount -1]))
		{
			groupCount -= 1;
		}
		itemTypeList = new List<int>[groupCount];
		
		for(int i=0; i<groupCount; i++)
		{
			List<int> groupItems = new List<int>();
			// A group with no comma, or one starting with a comma, is parsed whole; ",5" therefore
			// fails and yields an empty list.
			if(groupArray[i].ToString().IndexOf(',') <= 0)
			{
				try
				{
					groupItems.Add(int.Parse(groupArray[i]));
				}
				catch (Exception exc)
				{
					Debug.Log(exc.StackTrace);
					Debug.Log("string items -->" + items);
					Debug.Log("TileItemError id =" + id + "-->" + groupArray[i] + "end");
				}
				itemTypeList[i]= groupItems;
			}
			else
			{
				string [] itemArray = groupArray[i].ToString().Split(',');
				for(int j=0; j<itemArray.Length; j++)
				{
					try
					{
						// A bad entry is logged and skipped, so "1,x,3" gives [1,3].
						groupItems.Add(int.Parse(itemArray[j]));
					}
					catch (Exception exc)
					{
						Debug.Log(exc.StackTrace);
						Debug.Log("string items -->" + items);
						Debug.Log("TileItemError id =" + id + "-->" + itemArray[j] + "end");
					}
				}
				itemTypeList[i]= groupItems;
			}
		}
	}
	
	public List<int> [] getItemTypeList(){
		return itemTypeList;
	}
}
