using UnityEngine;
/// <summary>
/// One recharge pack bought by SMS: it gives ItemNum of ItemId, parsed from "itemId,count".
/// </summary>
public class RechargeModel {
	private int id;
	private string name;
	private int price;
	private string showStr;
	private int itemId;
	private int itemNum;
	private string icon;
	private string discount;
	private int showOrder;
	private int smsNum;

	public RechargeModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public string Name{
		set{this.name = value;}
		get{return name;}
	}

	/// <summary>
	/// In yuan.
	/// </summary>
	public int Price{
		set{this.price = value;}
		get{return price;}
	}

	public string ShowStr{
		set{this.showStr = value;}
		get{return showStr;}
	}

	public string Icon{
		set{this.icon = value;}
		get{return icon;}
	}

	/// <summary>
	/// "0" for no discount.
	/// </summary>
	public string Discount{
		set{this.discount = value;}
		get{return discount;}
	}

	public int ShowOrder{
		set{this.showOrder = value;}
		get{return showOrder;}
	}

	/// <summary>
	/// The SMS pay code.
	/// </summary>
	public int SMSNum{
		set{this.smsNum = value;}
		get{return smsNum;}
	}

	public int ItemId{
		get{return itemId;}
	}

	public int ItemNum{
		get{return itemNum;}
	}

	public void SetItems(string items)
	{
		string[] itemArray = items.Split(',');
		itemId = int.Parse(itemArray[0]);
		itemNum = int.Parse(itemArray[1]);
	}
}
