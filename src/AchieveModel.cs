/*
 * Holds one achievement step's settings and the player's finish flag as plain fields behind
 * setters and getters. AchieveTypeStatueModel reads its type, Id and parameter to decide, step by
 * step in chain order, which steps the saved progress finishes.
 */
using UnityEngine;
/// <summary>
/// One achievement (title) step of a chain; the player's copy also carries IsFinish.
/// </summary>
public class AchieveModel {
	private int id;
	private int showOrder;
	private int exp;
	private string prize;
	private int nextId;
	private int parameter;
	private int completeType;
	private AchieveTypeEnum achieveType;
	private string achieveIcon;
	private string showDesc;
	private string showName;
	private int isFinish;

	public AchieveModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public int ShowOrder{
		set{this.showOrder = value;}
		get{return showOrder;}
	}

	public int IsFinish{
		set{this.isFinish = value;}
		get{return isFinish;}
	}

	public void setExp(int exp)
	{
		this.exp = exp;
	}

	/// <summary>
	/// "itemId,count".
	/// </summary>
	public string getPrize()
	{
		return prize;
	}

	public void setPrize(string prize)
	{
		this.prize = prize;
	}

	/// <summary>
	/// The next step of the chain; 0 ends it.
	/// </summary>
	public int getNextId()
	{
		return nextId;
	}

	public void setNextId(int nextId)
	{
		this.nextId = nextId;
	}

	/// <summary>
	/// The progress that finishes this step.
	/// </summary>
	public int getParameter()
	{
		// OperationThisType finishes this step once the saved progress is at least this value. For
		// example, with parameter 50, an old progress of 40 plus 15 gives 55, so the step is
		// finished and the next step is checked.
		return parameter;
	}

	public void setParameter(int parameter)
	{
		this.parameter = parameter;
	}

	public void setCompleteType(int completeType)
	{
		this.completeType = completeType;
	}

	public AchieveTypeEnum getAchieveType()
	{
		return achieveType;
	}

	public void setAchieveType(int achieveType)
	{
		// The int is cast to AchieveTypeEnum without a check, so a number with no named member is
		// kept as it is. OperationThisType uses this type as the key of the saved progress.
		this.achieveType = (AchieveTypeEnum)achieveType;
	}

	public string getAchieveIcon()
	{
		return achieveIcon;
	}

	public void setAchieveIcon(string achieveIcon)
	{
		this.achieveIcon = achieveIcon;
	}

	public string getShowDesc()
	{
		return showDesc;
	}

	public void setShowDesc(string showDesc)
	{
		this.showDesc = showDesc;
	}

	public string getShowName()
	{
		return showName;
	}

	public void setShowName(string showName)
	{
		this.showName = showName;
	}
}
