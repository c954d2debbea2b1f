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
	
	/// <summary>
	/// Format: groups split by ';', items in a group split by ','; "1;2,3;" gives [[1],[2,3]].
	/// </summary>
	public void setItemTypeList(string items){
		// Empty input leaves itemTypeList as it was, which may be null.
		if(String.IsNullOrEmpty(items)) 
		{
			Debug.Log("string items is null in TileAndItemModel.setItemTypeList");
			return;	
		}
		
		string[] tempItemsTypeArray = items.Trim().Split(';');
		if(tempItemsTypeArray == null || tempItemsTypeArray.Length == 0) 
		{
			Debug.Log("string items '分号;' is null in TileAndItemModel.setItemTypeList");
			return;
		}
		int tempCount = tempItemsTypeArray.Length;
		//防止出现空的情况
		if(string.IsNullOrEmpty(tempItemsTypeArray[tempCount -1]))
		{
			tempCount -= 1;
		}
		itemTypeList = new List<int>[tempCount];
		
		for(int i=0; i<tempCount; i++)
		{
			List<int> tempList = new List<int>();
			// IndexOf <= 0 also catches a leading comma, so ",5" goes to int.Parse as a whole and
			// fails.
			if(tempItemsTypeArray[i].ToString().IndexOf(',') <= 0)
			{
				try
				{
					tempList.Add(int.Parse(tempItemsTypeArray[i]));
				}
				catch (Exception exc)
				{
					// A bad number is logged and skipped; its group stays, possibly empty.
					Debug.Log(exc.StackTrace);
					Debug.Log("string items -->" + items);
					Debug.Log("TileItemError id =" + id + "-->" + tempItemsTypeArray[i] + "end");
				}
				itemTypeList[i]= tempList;
			}
			else
			{
				string [] tempItemList = tempItemsTypeArray[i].ToString().Split(',');
				for(int j=0; j<tempItemList.Length; j++)
				{
					try
					{
						tempList.Add(int.Parse(tempItemList[j]));
					}
					catch (Exception exc)
					{
						Debug.Log(exc.StackTrace);
						Debug.Log("string items -->" + items);
						Debug.Log("TileItemError id =" + id + "-->" + tempItemList[j] + "end");
					}
				}
				itemTypeList[i]= tempList;
			}
		}
	}
	
	public List<int> [] getItemTypeList(){
		return itemTypeList;
	}
}
