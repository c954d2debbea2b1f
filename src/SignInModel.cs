using UnityEngine;
/// <summary>
/// One day of the sign-in loop: its prize and the cost of a make-up sign-in, each "itemId,count";
/// the player's copy also carries IsSignIn and IsCanBuQian.
/// </summary>
public class SignInModel {
	private int id;
	private int day;
	private int prizeItemId;
	private int prizeItemCount;
	private int buQianCostItemId;
	private int buQianCostCount;
	private int isSignIn;
	private int isCanBuQian;

	public SignInModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public int Day{
		set{this.day = value;}
		get{return day;}
	}

	public int IsSignIn{
		set{this.isSignIn = value;}
		get{return isSignIn;}
	}

	public int IsCanBuQian{
		set{this.isCanBuQian = value;}
		get{return isCanBuQian;}
	}

	public void setPrize(string prize)
	{
		string[] prizeArray = prize.Split(',');
		prizeItemId = int.Parse(prizeArray[0]);
		prizeItemCount = int.Parse(prizeArray[1]);
	}

	public int getPrizeItemId()
	{
		return prizeItemId;
	}

	public int getPrizeItemCount()
	{
		return prizeItemCount;
	}

	public void setBuQianCost(string buQianCost)
	{
		string[] costArray = buQianCost.Split(',');
		buQianCostItemId = int.Parse(costArray[0]);
		buQianCostCount = int.Parse(costArray[1]);
	}

	public int getBuQianCostItemId()
	{
		return buQianCostItemId;
	}

	public int getBuQianCostCount()
	{
		return buQianCostCount;
	}
}
