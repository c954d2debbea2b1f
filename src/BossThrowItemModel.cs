/*
 * Pairs an item id with an int position. BossDiffcultModel fills both from one "id,position" piece
 * of its config.
 */
using UnityEngine;

public class BossThrowItemModel {
	private int itemId;
	private int position;
	
	public BossThrowItemModel ()
	{
	}
	
	public void setItemId(int itemId)
	{
		this.itemId = itemId;
	}
	
	public int getItemId()
	{
		return itemId;
	}
	
	public void setPosition(int position)
	{
		this.position = position;
	}
	
	public int getPosition()
	{
		return position;
	}
}
