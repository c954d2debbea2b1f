using UnityEngine;
/// <summary>
/// One lucky draw prize, "itemId,count", drawn by weight. The shown description can be replaced
/// for one draw and reset.
/// </summary>
public class LuckDrawModel {
	private int id;
	private string name;
	private LuckDrawEnum priceType;
	private string prize;
	private int weight;
	private string prizeUseDesc;
	private string showPrizeUseDesc;

	public LuckDrawModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public string getName()
	{
		return name;
	}

	public void setName(string name)
	{
		this.name = name;
	}

	public void setPriceType(LuckDrawEnum priceType)
	{
		this.priceType = priceType;
	}

	public string getPrize()
	{
		return prize;
	}

	public void setPrize(string prize)
	{
		this.prize = prize;
	}

	public int getPrizeItemId()
	{
		return int.Parse(prize.Split(',')[0]);
	}

	public int getWeight()
	{
		return weight;
	}

	public void setWeight(int weight)
	{
		this.weight = weight;
	}

	public string getPrizeUseDesc()
	{
		return showPrizeUseDesc;
	}

	public void setPrizeUseDesc(string prizeUseDesc)
	{
		this.prizeUseDesc = prizeUseDesc;
		this.showPrizeUseDesc = prizeUseDesc;
	}

	/// <summary>
	/// Shows this description instead until ResetPrizeUseDesc.
	/// </summary>
	public void setLuckDrawResetPrize(string useDesc)
	{
		this.showPrizeUseDesc = useDesc;
	}

	public void ResetPrizeUseDesc()
	{
		this.showPrizeUseDesc = prizeUseDesc;
	}
}
