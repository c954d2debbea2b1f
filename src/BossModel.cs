using UnityEngine;
/// <summary>
/// One boss war: the boss (a hero id of type Boss) and its inclusive range of BossDiffcult steps.
/// </summary>
public class BossModel {
	private int id;
	private int bossId;
	private int startDiffcultId;
	private int endDiffcultId;

	public BossModel ()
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

	public int getBossId()
	{
		return bossId;
	}

	public void setBossId(int bossId)
	{
		this.bossId = bossId;
	}

	public int getStartDiffcultId()
	{
		return startDiffcultId;
	}

	public void setStartDiffcultId(int startDiffcultId)
	{
		this.startDiffcultId = startDiffcultId;
	}

	public int getEndDiffcultId()
	{
		return endDiffcultId;
	}

	public void setEndDiffcultId(int endDiffcultId)
	{
		this.endDiffcultId = endDiffcultId;
	}
}
