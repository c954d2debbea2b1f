/*
 * Holds one level row for a hero: level, HP, star add, skill state, a HeroLvUpEnum level-up type,
 * a level-up cost string and a gold coin addition.
 */
using UnityEngine;

public class HeroLvModel  {
	private int id;
	private int lv;
	private int hp;
	private int starAdd;
	private int skillState;
	/// <summary>
	/// The cost is kept as a raw string, and nothing in this class parses it.
	/// </summary>
	private string lvUpCost;
	private HeroLvUpEnum lvUpType;
	private float goldCoinAddition;
	public HeroLvModel ()
	{
	}
	
	public HeroLvUpEnum LvUpType{
		set{this.lvUpType = value;}
		get{return this.lvUpType;}
	}
	
	public int Id{
		set{this.id = value;}
		get {return this.id;}
	}
	public int Lv{
		set{this.lv = value;}
		get {return this.lv;}
	}
	public int HP{
		set{this.hp = value;}
		get {return this.hp;}
	}
	public int StarAdd{
		set{this.starAdd = value;}
		get {return this.starAdd;}
	}
	
	public int SkillState{
		set{this.skillState = value;}
		get {return this.skillState;}
	}
	
	public string LvUpCost{
		set{this.lvUpCost = value;}
		get {return this.lvUpCost;}
	}

	public float GoldCoinAddition{
		set{this.goldCoinAddition = value;}
		get {return this.goldCoinAddition;}
	}

}
