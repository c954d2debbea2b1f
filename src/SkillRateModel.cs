using UnityEngine;
/// <summary>
/// The time (or score) a hero skill level adds: its factor is 1 + rate.
/// </summary>
public class SkillRateModel {
	private int id;
	private int lv;
	private float rate;

	public SkillRateModel ()
	{
	}

	public void setId(int id)
	{
		this.id = id;
	}

	public int getLv()
	{
		return lv;
	}

	public void setLv(int lv)
	{
		this.lv = lv;
	}

	public float getRate()
	{
		return rate;
	}

	public void setRate(float rate)
	{
		this.rate = rate;
	}
}
