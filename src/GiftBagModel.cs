/*
 * Holds one gift bag row as properties: id, name, display order, GiftBagEnum type, icon, goods
 * string, an SMS int, a hero id and a price string. The class only stores these values and does
 * not parse or check them.
 */
using UnityEngine;

public class GiftBagModel {
	private int id;
	private string name;
	private int showOrder;
	private GiftBagEnum type;
	private string icon;
	/// <summary>
	/// These are stored as ints and strings as given; the class attaches no meaning to their
	/// values.
	/// </summary>
	private int isDisappear;
	private string goods;
	private int sms;
	//英雄Id
	private int heroId;
	//礼包价格
	private string showPrice;
	public GiftBagModel ()
	{
	}
	
	public int Id{
		set{this.id = value;}
		get{return id;}
	}
	
	public int HeroId{
		set{this.heroId = value;}
		get{return heroId;}
	}

	public string Name{
		set{this.name = value;}
		get{return name;}
	}
	
	public int ShowOrder{
		set{this.showOrder = value;}
		get{return showOrder;}
	}

	public GiftBagEnum Type{
		set{this.type = value;}
		get{return type;}
	}

	public string Icon{
		set{this.icon = value;}
		get{return icon;}
	}

	public int IsDisappear{
		set{this.isDisappear = value;}
		get{return isDisappear;}
	}

	public string Goods{
		set{this.goods = value;}
		get{return goods;}
	}

	public int SMS{
		set{this.sms = value;}
		get{return sms;}
	}

	public string ShowPrice{
		set{this.showPrice = value;}
		get{return showPrice;}
	}
}
