using UnityEngine;
/// <summary>
/// One item: a currency or bag item the player counts (the player's copy carries the count), or
/// an item laid on the road, which also carries where it is being placed.
/// </summary>
public class ItemModel {
	public int id;
	private ItemTypeEnum type;
	private string name;
	private string assetPath;
	private int skillId;
	private string icon;
	private int audioId;
	private int itemType;
	private string itemUseDesc;
	private int count;

	//摆放信息
	private int parentId;
	private int parentSubId;
	private Vector3 position;
	private Quaternion rotation = Quaternion.identity;
	private ItemPositionEnum itemPosition = ItemPositionEnum.Middle;

	public ItemModel ()
	{
	}

	/// <summary>
	/// The skill the item starts; for an outfit piece, the outfit's id.
	/// </summary>
	public int SkillId{
		set{this.skillId = value;}
		get{return skillId;}
	}

	public void setType(ItemTypeEnum type)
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

	public string getAssetPath()
	{
		return assetPath;
	}

	public void setAssetPath(string assetPath)
	{
		this.assetPath = assetPath;
	}

	public string getIcon()
	{
		return icon;
	}

	public void setIcon(string icon)
	{
		this.icon = icon;
	}

	public void setAudioId(int audioId)
	{
		this.audioId = audioId;
	}

	/// <summary>
	/// The group a road item is drawn from (TileAndItem_Config lists groups); 0 for the rest.
	/// </summary>
	public int getItemType()
	{
		return itemType;
	}

	public void setItemType(int itemType)
	{
		this.itemType = itemType;
	}

	public void setItemUseDesc(string itemUseDesc)
	{
		this.itemUseDesc = itemUseDesc;
	}

	public int getCount()
	{
		return count;
	}

	public void setCount(int count)
	{
		this.count = count;
	}

	public int getParentId()
	{
		return parentId;
	}

	public void setParentId(int parentId)
	{
		this.parentId = parentId;
	}

	public int getParentSubId()
	{
		return parentSubId;
	}

	public void setParentSubId(int parentSubId)
	{
		this.parentSubId = parentSubId;
	}

	public Vector3 getPosition()
	{
		return position;
	}

	public void setPosition(Vector3 position)
	{
		this.position = position;
	}

	public Quaternion getRotation()
	{
		return rotation;
	}

	public void setRotation(Quaternion rotation)
	{
		this.rotation = rotation;
	}

	public ItemPositionEnum getItemPosition()
	{
		return itemPosition;
	}

	public void setItemPosition(ItemPositionEnum itemPosition)
	{
		this.itemPosition = itemPosition;
	}
}
