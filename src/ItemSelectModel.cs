/*
 * Pairs an info string with an int weight; BossDiffcultModel sums these weights to pick one entry.
 */
using UnityEngine;

public class ItemSelectModel  {
	private string info;
	private int weight;
	public ItemSelectModel ()
	{
	}
	
	public void setInfo(string info)
	{
		this.info = info;
	}
	
	public string getInfo()
	{
		return info;
	}
	
	public void setWeight(int weight)
	{
		this.weight = weight;
	}
	
	public int getWeight()
	{
		return weight;
	}
}
