/*
 * Holds one gift code row: id, name, the code string, an item-or-clothes id and an int item type.
 * The class only stores these values and does not validate them.
 */
using UnityEngine;

public class GiftCodeModel  {
	private int id;
	private string name;
	private string code;
	/// <summary>
	/// One id field serves both cases, with itemType held beside it.
	/// </summary>
	private int itemOrClothesId;
	private int itemType;
	public GiftCodeModel ()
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
	
	public string getCode()
	{
		return code;
	}
	
	public void setCode(string code)
	{
		this.code = code;
	}
	
	public int getItemOrClothesId()
	{
		return itemOrClothesId;
	}
	
	public void setItemOrClothesId(int itemOrClothesId)
	{
		this.itemOrClothesId = itemOrClothesId;
	}
	
	public int getItemType()
	{
		return itemType;
	}
	
	public void setItemType(int itemType)
	{
		this.itemType = itemType;
	}
}
