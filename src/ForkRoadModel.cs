/*
 * Holds one fork road row: an id, a name, a title id, and three road slots. Each slot pairs a
 * ForkRoadType with a Diffcult string. All values are stored and returned as given, and nothing
 * here parses the Diffcult strings or checks them against the types.
 */
using UnityEngine;

public class ForkRoadModel  {
	private int id;
	
	private string name;
	
	private int titleId;
	
	/// <summary>
	/// Left, middle and right each have a type field followed by its own Diffcult string. A change
	/// to one slot needs both of its fields kept in step.
	/// </summary>
	private ForkRoadType leftRoadtype;
	
	private string leftRoadDiffcult;
	
	private ForkRoadType middleRoadtype;
	
	private string middleDiffcult;
	
	private ForkRoadType rightRoadtype;
	
	private string rightDiffcult;
	
	public ForkRoadModel ()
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
	
	public int getTitleId()
	{
		return titleId;
	}
	
	public void setTitleId(int titleId)
	{
		this.titleId = titleId;
	}
	
	public ForkRoadType getLeftRoadtype()
	{
		return leftRoadtype;
	}
	
	public void setLeftRoadtype(ForkRoadType leftRoadtype)
	{
		this.leftRoadtype = leftRoadtype;
	}
	
	public string getLeftRoadDiffcult()
	{
		return leftRoadDiffcult;
	}
	
	public void setLeftRoadDiffcult(string leftRoadDiffcult)
	{
		this.leftRoadDiffcult = leftRoadDiffcult;
	}
	
	public ForkRoadType getMiddleRoadtype()
	{
		return middleRoadtype;
	}
	
	public void setMiddleRoadtype(ForkRoadType middleRoadtype)
	{
		this.middleRoadtype = middleRoadtype;
	}
	
	public string getMiddleDiffcult()
	{
		return middleDiffcult;
	}
	
	public void setMiddleDiffcult(string middleDiffcult)
	{
		this.middleDiffcult = middleDiffcult;
	}
	
	public ForkRoadType getRightRoadtype()
	{
		return rightRoadtype;
	}
	
	public void setRightRoadtype(ForkRoadType rightRoadtype)
	{
		this.rightRoadtype = rightRoadtype;
	}
	
	public string getRightDiffcult()
	{
		return rightDiffcult;
	}
	
	public void setRightDiffcult(string rightDiffcult)
	{
		this.rightDiffcult = rightDiffcult;
	}
}
