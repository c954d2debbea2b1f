/*
 * Config loading fills a ShopModel through its setters. setPrice splits "itemId,count" into two
 * ints, which the price getters return. setItems rebuilds an item-id-to-count dictionary, which
 * getItemsDic exposes.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// One shop entry: its price "itemId,count" and the items it gives, "itemId,count" pairs joined by
/// ';'. Type is the item the entry sells (Mix for a mixed pack).
/// </summary>
public class ShopModel {
	private int id;
	private string name;
	private ShopTypeEnum type;
	private string showStr;
	private string icon;
	private int showOrder;
	private int priceItemId;
	private int priceItemCount;
	private Dictionary<int, int> itemsDic = new Dictionary<int, int>();

	public ShopModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public string Name{
		set{this.name = value;}
		get{return name;}
	}

	public ShopTypeEnum Type{
		set{this.type = value;}
		get{return type;}
	}

	public string ShowStr{
		set{this.showStr = value;}
		get{return showStr;}
	}

	public string Icon{
		set{this.icon = value;}
		get{return icon;}
	}

	public int ShowOrder{
		set{this.showOrder = value;}
		get{return showOrder;}
	}

	public void setPrice(string price)
	{
		// A price without a comma throws IndexOutOfRangeException, and a non-numeric part throws
		// FormatException from int.Parse.
		string[] priceArray = price.Split(',');
		priceItemId = int.Parse(priceArray[0]);
		priceItemCount = int.Parse(priceArray[1]);
	}

	public int getPriceItemId()
	{
		return priceItemId;
	}

	public int getPriceItemCount()
	{
		return priceItemCount;
	}

	public void setItems(string items)
	{
		// Clearing first makes a second call replace the old items instead of merging with them.
		itemsDic.Clear();
		string[] itemArray = items.Split(';');
		for(int i = 0; i < itemArray.Length; i++){
			// A trailing ';' leaves an empty piece that is skipped, so "1,2;" gives {1:2}.
			if(string.IsNullOrEmpty(itemArray[i])){
				continue;
			}
			string[] singleArray = itemArray[i].Split(',');
			// The indexer keeps the last count for a repeated id, so "5,1;5,3" gives {5:3}.
			itemsDic[int.Parse(singleArray[0])] = int.Parse(singleArray[1]);
		}
	}

	public Dictionary<int, int> getItemsDic()
	{
		// This returns the field itself, so changes a caller makes to it change the model.
		return itemsDic;
	}
}
