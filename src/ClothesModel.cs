using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// One outfit of a hero. The unlock cost is "itemId,count" pairs joined by ';'; the player's copy
/// also carries IsUnLock.
/// </summary>
public class ClothesModel {
	private int id;
	private int clotheOwner;
	private string clothesName;
	private string assetPass;
	private string icon;
	private string bigIcon;
	private string unlockCostStr;
	private Dictionary<int, int> unlockCostDic = new Dictionary<int, int>();
	private string showName;
	private int addHp;
	private int isMoRen;
	private string unlockPriceDesc;
	private int unLockSMSId;
	private int collectionUnlockNum;
	private int isUnLock;

	public ClothesModel ()
	{
	}

	public int Id{
		set{this.id = value;}
		get{return id;}
	}

	public int IsUnLock{
		set{this.isUnLock = value;}
		get{return isUnLock;}
	}

	/// <summary>
	/// The hero id that wears it.
	/// </summary>
	public int getClotheOwner()
	{
		return clotheOwner;
	}

	public void setClotheOwner(int clotheOwner)
	{
		this.clotheOwner = clotheOwner;
	}

	public string getClothesName()
	{
		return clothesName;
	}

	public void setClothesName(string clothesName)
	{
		this.clothesName = clothesName;
	}

	public string getAssetPass()
	{
		return assetPass;
	}

	public void setAssetPass(string assetPass)
	{
		this.assetPass = assetPass;
	}

	public void setIocn(string icon)
	{
		this.icon = icon;
	}

	public string getBigIcon()
	{
		return bigIcon;
	}

	public void setBigIocn(string bigIcon)
	{
		this.bigIcon = bigIcon;
	}

	/// <summary>
	/// Keeps the string and parses it, e.g. "3010,20000;3011,80" gives {3010:20000, 3011:80}.
	/// </summary>
	public void setUnlockCost(string unlockCost)
	{
		this.unlockCostStr = unlockCost;
		unlockCostDic.Clear();
		if(string.IsNullOrEmpty(unlockCost)){
			return;
		}
		string[] costArray = unlockCost.Split(';');
		for(int i = 0; i < costArray.Length; i++){
			if(string.IsNullOrEmpty(costArray[i])){
				continue;
			}
			string[] itemArray = costArray[i].Split(',');
			unlockCostDic[int.Parse(itemArray[0])] = int.Parse(itemArray[1]);
		}
	}

	public string getUnlockCostStr()
	{
		return unlockCostStr;
	}

	public Dictionary<int, int> getUnlockCostDic()
	{
		return unlockCostDic;
	}

	public string getShowName()
	{
		return showName;
	}

	public void setShowName(string showName)
	{
		this.showName = showName;
	}

	/// <summary>
	/// 1 gives the hero one more HP.
	/// </summary>
	public int getAddHp()
	{
		return addHp;
	}

	public void setAddHp(int addHp)
	{
		this.addHp = addHp;
	}

	/// <summary>
	/// 0: the hero's own outfit, unlocking it unlocks the hero; 1: an extra outfit;
	/// MyParameter.moRenUnlockClothes: unlocked on the first start.
	/// </summary>
	public int getIsMoRen()
	{
		return isMoRen;
	}

	public void setIsMoRen(int isMoRen)
	{
		this.isMoRen = isMoRen;
	}

	public string getUnlockPriceDesc()
	{
		return unlockPriceDesc;
	}

	public void setUnlockPriceDesc(string unlockPriceDesc)
	{
		this.unlockPriceDesc = unlockPriceDesc;
	}

	/// <summary>
	/// 0: none; 1: a gold recharge; 2 or 3: a diamond recharge; otherwise the SMS pay code.
	/// </summary>
	public int getUnLockSMSId()
	{
		return unLockSMSId;
	}

	public void setUnLockSMSId(int unLockSMSId)
	{
		this.unLockSMSId = unLockSMSId;
	}

	/// <summary>
	/// The pieces a lucky draw gives before the outfit can be unlocked.
	/// </summary>
	public int getCollectionUnlockNum()
	{
		return collectionUnlockNum;
	}

	public void setCollectionUnlockNum(int collectionUnlockNum)
	{
		this.collectionUnlockNum = collectionUnlockNum;
	}
}
