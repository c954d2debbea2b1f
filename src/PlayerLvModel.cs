/*
 * Plain data holder whose private fields are read and written only through the matching
 * properties, with no checks. Any value set is returned as is. The empty constructor leaves the
 * ints at zero and the strings null until a loader fills them.
 */
using UnityEngine;
/// <summary>
/// One player level: the experience it needs and the title it gives.
/// </summary>
public class PlayerLvModel {
	private int id;
	private int lv;
	private string showName;
	private int maxExp;
	private int totalMaxExp;
	private string playerTitle;

	public PlayerLvModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public int Lv{
		set{this.lv = value;}
		get{return lv;}
	}

	public string ShowName{
		set{this.showName = value;}
		get{return showName;}
	}

	public int MaxExp{
		set{this.maxExp = value;}
		get{return maxExp;}
	}

	public int TotalMaxExp{
		set{this.totalMaxExp = value;}
		get{return totalMaxExp;}
	}

	public string PlayerTitle{
		set{this.playerTitle = value;}
		get{return playerTitle;}
	}
}
