/*
 * Holds one effect's id, name, float lifetime and asset path, each read and written through get
 * and set methods. The class carries the Serializable attribute.
 */
using UnityEngine;
using System;

[Serializable]
public class EffectModel  {
	private int id;
	private string name;
	private float lifeTime;
	private string assetPath;
	public EffectModel ()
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
	
	public float getLifeTime()
	{
		return lifeTime;
	}
	
	public void setLifeTime(float lifeTime)
	{
		this.lifeTime = lifeTime;
	}
	
	public string getAssetPath()
	{
		return assetPath;
	}
	
	public void setAssetPath(string assetPath)
	{
		this.assetPath = assetPath;
	}
}
