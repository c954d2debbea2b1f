using UnityEngine;
/// <summary>
/// One achievement chain: its type and the id of its first step.
/// </summary>
public class AchieveTypeModel {
	private int id;
	private int type;
	private int firstAchieveId;

	public AchieveTypeModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public int Type{
		set{this.type = value;}
		get{return type;}
	}

	public int FirstAchieveId{
		set{this.firstAchieveId = value;}
		get{return firstAchieveId;}
	}
}
