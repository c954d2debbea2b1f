using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// The upgrade prices of one hero skill, by the level bought.
/// </summary>
public class SkillLvUpPriceModel {
	private int id;
	private SkillPriceType skillType;
	private string icon;
	private string skillName;
	private string skillDesc;
	private Dictionary<int, int> priceDic = new Dictionary<int, int>();

	public SkillLvUpPriceModel ()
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

	public void SetSkillType(SkillPriceType skillType)
	{
		this.skillType = skillType;
	}

	public void setIcon(string icon)
	{
		this.icon = icon;
	}

	public string getSkillName()
	{
		return skillName;
	}

	public void setSkillName(string skillName)
	{
		this.skillName = skillName;
	}

	public void setSkillDesc(string skillDesc)
	{
		this.skillDesc = skillDesc;
	}

	/// <summary>
	/// The price of buying level lv.
	/// </summary>
	public int GetPriceByLv(int lv)
	{
		return priceDic[lv];
	}

	public void AddPriceToDictionary(int lv, int price)
	{
		priceDic[lv] = price;
	}
}
