/*
 * Handles purchases paid from in-game balances and purchases billed by SMS through
 * AndroidSDKManager, then applies each result in its success or fail callback. The callbacks grant
 * items, unlock clothes and heroes, raise heroes to full level, and upload the transaction. Each
 * SMS call passes an int id (recharge, clothes, hero or gift id), and the callbacks take that id
 * and reload their config by it. Caller callbacks sit in static fields, so only one request of
 * each kind is pending, and a newer request replaces an older one. Weighted lucky draws and
 * gift-code redemption also live here.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using System;

public class BuyAndRechargeUtil 
{
    /// <summary>
    /// Called with the clothes id when an unlock finishes or its SMS payment fails, then cleared,
    /// so it fires at most once per request.
    /// </summary>
    public delegate void DoClosePopFuc(int id);
	public static DoClosePopFuc myDoClosePopFuc = null;
	
	/// <summary>
	/// Runs once after a successful recharge started by Buy or UnlockClothes and is then cleared;
	/// RechargeFail clears it without calling it.
	/// </summary>
	public delegate void DoSMSSuccessOnceAgainPopFuc();
	public static DoSMSSuccessOnceAgainPopFuc myDoSMSSuccessOnceAgainPopFuc;
	    
	/// <summary>
	/// Advances the item-buy daily quest by one for Wing, Manget, Shield and DoubleGoldCoin items;
	/// Mix and any other type record nothing.
	/// </summary>
	public static void SaveBuyItemAchieve(ShopModel tm)
	{
        switch (tm.Type)
        {
            case ShopTypeEnum.Mix:
                break;
            case ShopTypeEnum.Wing:
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_FeiXingQi, 1);
                break;
            case ShopTypeEnum.Manget:
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_XiChenQi, 1);
                break;
            case ShopTypeEnum.Shield:
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_HuDun, 1);
                break;
            case ShopTypeEnum.DoubleGoldCoin:
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_ShuangBeiXingXing, 1);
                break;
            default:
                break;
        }
	}

    /// <summary>
    /// Starts SMS billing with SMSNum as the billing code; rm.Id goes along so RechargeSuccess or
    /// RechargeFail can look the recharge up again. rm must not be null.
    /// </summary>
    public static void Recharge(RechargeModel rm)
    {
        AndroidSDKManager.GetInstance().SMSBuyItems(rm.SMSNum.ToString(), RechargeSuccess, RechargeFail, rm.Id);
    }

    public static void RechargeSuccess(int id)
    {
        DataEyeEvent.GetInstance().RechargeStatistics(id);
        // When IsDuanDaiBuyItem is set, the gameplay countdown is restarted and the flag reset;
        // RechargeFail does the same, so both outcomes clear it.
        if(PlayerSession.getInstance().IsDuanDaiBuyItem > 0)
        {
            PopViewGamePlayControl.getInstance().StartCountDownTime();
            PlayerSession.getInstance().IsDuanDaiBuyItem = 0;
        }

        RechargeModel rm = ConfigContext.GetInstance().GetRechargeById(id);
        // Grants the recharge reward as ItemNum more of ItemId; SaveItem also refreshes the wealth
        // display.
        SaveItem(rm.ItemId, rm.ItemNum);
        AlertTextModel at = ConfigContext.GetInstance().GetAlertTextById(12007);
        Alert.ShowSingle(at.getText(), at.getTime());
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth, null);

        // The upload carries the SMS code, the current Unix time in seconds and status 1 for
        // success, where RechargeFail sends 0.
        string transactionDate = ConvertDateTimeInt(System.DateTime.Now).ToString();
        int ydUserId = rm.SMSNum;
        LoadingController.Instance.UpLoadRecharge(ydUserId , transactionDate, 1);
        LoadingController.Instance.LogOut();
        
        // Lets the screen that asked for the recharge carry on, for example the caller of Buy;
        // clearing it keeps a later recharge from repeating it.
        if(myDoSMSSuccessOnceAgainPopFuc != null)
        {
            myDoSMSSuccessOnceAgainPopFuc(); 
            myDoSMSSuccessOnceAgainPopFuc = null;
        }

    }

    public static void RechargeFail(int id)
    {
        // Dropped first so that a later successful recharge cannot run the callback meant for this
        // failed one.
        myDoSMSSuccessOnceAgainPopFuc = null;

        if (PlayerSession.getInstance().IsDuanDaiBuyItem > 0)
        {
            PopViewGamePlayControl.getInstance().StartCountDownTime();
            PlayerSession.getInstance().IsDuanDaiBuyItem = 0;
        }

        // isBuyItem is reset only on failure; RechargeSuccess leaves it unchanged.
        if (PlayerSession.getInstance().isBuyItem)
        {
            PlayerSession.getInstance().isBuyItem = false;
        }
        RechargeModel rm = ConfigContext.GetInstance().GetRechargeById(id);
        AlertTextModel at = ConfigContext.GetInstance().GetAlertTextById(12008);
        Alert.ShowSingle(at.getText(), at.getTime());

        string transactionDate = ConvertDateTimeInt(System.DateTime.Now).ToString();
        int ydUserId = rm.SMSNum;
        LoadingController.Instance.UpLoadRecharge(ydUserId, transactionDate, 0);
        LoadingController.Instance.LogOut();
    }
	
    /// <summary>
    /// Seconds from the Unix epoch to time. ToLocalTime treats the unspecified-kind epoch as UTC
    /// and shifts it to local time, so a local time such as DateTime.Now yields a Unix timestamp;
    /// one hour after the epoch gives 3600. The cast to int drops fractional seconds.
    /// </summary>
    public static int ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (int)(time - startTime).TotalSeconds;
    }
	//签到
	public static void SaveSignInReward(SignInModel model)
	{
		int id = model.getPrizeItemId();
		int count = model.getPrizeItemCount();
		SaveItem(id, count);
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth,null);		
	}

    /// <summary>
    /// 保存道具
    /// </summary>
    public static void SaveItem(int itemId, int cost)
    {
        // cost is a signed delta: a positive value adds items and a negative value spends them, as
        // Buy does with -price. Every change is followed by a wealth refresh.
        PlayerSession.getInstance().SaveItemCount(itemId, cost);
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth, null);
    }

    public enum RechargeType
	{
		RMB,
		SMS,
	}
	
	public enum ItemSaleType
	{
		Gold,
		Diamond,
		RMB,
		SMS,
	}
	
	/// <summary>
	/// Unlocks clothing by paying an affordable entry of its cost string or, failing that, by
	/// starting a payment chosen by getUnLockSMSId. The cost string is one 'itemId,count' pair or
	/// several pairs joined by ';'. The first pair the player can afford is spent and the unlock
	/// ends there. For an unaffordable diamond or gold pair the shortfall goes into addItemCount,
	/// with the last such pair winning. Both callbacks are stored first, replacing any earlier
	/// ones.
	/// </summary>
	public static void UnlockClothes(int clothesId, DoClosePopFuc function, DoSMSSuccessOnceAgainPopFuc onceAgain)
	{
		myDoClosePopFuc = null;
		myDoClosePopFuc = function;
	    
	    myDoSMSSuccessOnceAgainPopFuc = null;
	    myDoSMSSuccessOnceAgainPopFuc = onceAgain;
		 
		
		ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
		string costStr = clothesModel.getUnlockCostStr();
		int addItemCount = 0;
		// IndexOf > 0 needs the separator after the first character; a string with neither
		// separator goes straight to the payment choice below.
		if(costStr.IndexOf (';') > 0)
		{
			string[] unlockCostArr = costStr.Split(';');
			for(int i = 0; i < unlockCostArr.Length; i++)
			{
				string[] itemArr = unlockCostArr[i].Split(',');
				
				int itemId = int.Parse(itemArr[0]);
				
				int itemCount = int.Parse(itemArr[1]);
				int totalItemCount = PlayerSession.getInstance().GetItemModelById(itemId).getCount();
				// Example: with cost '1001,300;1002,5000', 100 of item 1001 held and 2000 of 1002
				// held, the first pair fails. If 1002 is the gold coin id, addItemCount becomes
				// 3000. The second pair also fails, so the payment branch runs.
				if(totalItemCount >= itemCount)
				{
					SaveItem(itemId, -itemCount);
					SaveUnlockHeroClothes(clothesModel);
                    NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth, null);
					LoadingController.Instance.LogOut();                    


					if(myDoClosePopFuc != null) 
					{
						myDoClosePopFuc(clothesId);					
						myDoClosePopFuc = null;
					}
						
					//dataeye
					if(clothesModel.getClotheOwner() == MyParameter.xyyHeroId)
					{
						// Reports the unlock as paid with items (DaoJu) for the hero owning these
						// clothes; an owner matching none of the six ids reports nothing.
						DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XYY, UnlockConditionEnum.DaoJu);
						DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XYY);
					}
					if(clothesModel.getClotheOwner() == MyParameter.myyHeroId)
					{
						DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.MYY, UnlockConditionEnum.DaoJu);
						DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.MYY);
					}
					if(clothesModel.getClotheOwner() == MyParameter.xhhHeroId)
					{
						DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XHH, UnlockConditionEnum.DaoJu);
						DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XHH);
					}
					if(clothesModel.getClotheOwner() == MyParameter.lyyHeroId)
					{
						DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.LYY, UnlockConditionEnum.DaoJu);
						DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.LYY);
					}
					if(clothesModel.getClotheOwner() == MyParameter.fyyHeroId)
					{
						DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.FYY, UnlockConditionEnum.DaoJu);
						DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.FYY);
					}
					if(clothesModel.getClotheOwner() == MyParameter.xxxHeroId)
					{
						DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XXX, UnlockConditionEnum.DaoJu);
						DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XXX);
					}
					
					// Returning here skips the payment branch once the unlock is done.
					return;
				}else{
					if(itemId == PlayerSession.getInstance().DiamondItemId
						|| itemId == PlayerSession.getInstance().GoldCoinItemId)
					{
						// A shortfall is kept only for currency items and becomes the recharge
						// amount below; any other item leaves addItemCount unchanged.
						addItemCount = itemCount - totalItemCount;
					}
				}
			}
		}else if(costStr.IndexOf (',') > 0){
			// A single 'itemId,count' pair gets the same pay-or-record-shortfall handling.
			string[] itemArr = costStr.Split(',');
			
			int itemId = int.Parse(itemArr[0]);
			
			int itemCount = int.Parse(itemArr[1]);
			int totalItemCount = PlayerSession.getInstance().GetItemModelById(itemId).getCount();
			if(totalItemCount >= itemCount)
			{
				SaveItem(itemId, -itemCount);
				SaveUnlockHeroClothes(clothesModel);
                NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth, null);
				LoadingController.Instance.LogOut();                

				if(myDoClosePopFuc != null) 
				{
					myDoClosePopFuc(clothesId);
					myDoClosePopFuc = null;
				}

				//dataeye
				if(clothesModel.getClotheOwner() == MyParameter.xyyHeroId)
				{
					DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XYY, UnlockConditionEnum.DaoJu);
					DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XYY);
				}
				if(clothesModel.getClotheOwner() == MyParameter.myyHeroId)
				{
					DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.MYY, UnlockConditionEnum.DaoJu);
					DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.MYY);
				}
				if(clothesModel.getClotheOwner() == MyParameter.xhhHeroId)
				{
					DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XHH, UnlockConditionEnum.DaoJu);
					DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XHH);
				}
				if(clothesModel.getClotheOwner() == MyParameter.lyyHeroId)
				{
					DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.LYY, UnlockConditionEnum.DaoJu);
					DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.LYY);
				}
				if(clothesModel.getClotheOwner() == MyParameter.fyyHeroId)
				{
					DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.FYY, UnlockConditionEnum.DaoJu);
					DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.FYY);
				}
				if(clothesModel.getClotheOwner() == MyParameter.xxxHeroId)
				{
					DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XXX, UnlockConditionEnum.DaoJu);
					DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XXX);
				}

				
				return;
			}else{
				if(itemId == PlayerSession.getInstance().DiamondItemId
					|| itemId == PlayerSession.getInstance().GoldCoinItemId)
				{
					addItemCount = itemCount - totalItemCount;
				}
			}
		}
		
		// An SMS id outside 0..3 bills the clothes directly. Id 1 recharges gold coins and ids 2
		// or 3 recharge diamonds, using the recorded shortfall or a default of 50000 coins or 50
		// diamonds. Id 0 only shows the alert.
		if(clothesModel.getUnLockSMSId() != 0 && clothesModel.getUnLockSMSId() != 1 && clothesModel.getUnLockSMSId() != 2 && clothesModel.getUnLockSMSId() != 3)
		{
			AndroidSDKManager.GetInstance().SMSBuyItems(clothesModel.getUnLockSMSId().ToString(), SMSUnlockHeroSuccess, SMSUnlockHeroFail, clothesId);
		}else if(clothesModel.getUnLockSMSId() == 1)
		{
			if(addItemCount == 0)
			{
				addItemCount = 50000;
			}
			// With the example shortfall of 3000, the recharge is the model returned for the gold
			// coin id and 3000. Its success grants currency, not the clothes, and then runs the
			// once-again callback.
			RechargeModel rm = ConfigContext.GetInstance().GetFirstCanBuyRechargeModel(PlayerSession.getInstance().GoldCoinItemId, addItemCount);
			Recharge(rm);
        }else if (clothesModel.getUnLockSMSId() == 2 || clothesModel.getUnLockSMSId() == 3)
        {
            if (addItemCount == 0)
            {
                addItemCount = 50;
            }
            RechargeModel rm = ConfigContext.GetInstance().GetFirstCanBuyRechargeModel(PlayerSession.getInstance().DiamondItemId, addItemCount);
			Recharge(rm);
		}else{
			AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12004);//12004:余额不足
			Alert.ShowSingle(am.getText(), am.getTime());
		}

	}
	
	/// <summary>
	/// Completes an SMS-billed clothes unlock: applies it, uploads success with getUnLockSMSId as
	/// the code, and reports the DuanDai unlock condition for the owning hero. SaveGiftCode reuses
	/// it for clothes redeemed by code.
	/// </summary>
	public static void SMSUnlockHeroSuccess(int clothesId)
	{	
		ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
		SaveUnlockHeroClothes(clothesModel);
		
		string transactionDate = ConvertDateTimeInt(System.DateTime.Now).ToString();
		int ydUserId = clothesModel.getUnLockSMSId();
		LoadingController.Instance.UpLoadRecharge(ydUserId, transactionDate, 1);
		LoadingController.Instance.LogOut();

		//dataeye
		if(clothesModel.getClotheOwner() == MyParameter.xyyHeroId)
		{
			DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XYY, UnlockConditionEnum.DuanDai);
			DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.myyHeroId)
		{
			DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.MYY, UnlockConditionEnum.DuanDai);
			DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.MYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.xhhHeroId)
		{
			DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XHH, UnlockConditionEnum.DuanDai);
			DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XHH);
		}
		if(clothesModel.getClotheOwner() == MyParameter.lyyHeroId)
		{
			DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.LYY, UnlockConditionEnum.DuanDai);
			DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.LYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.fyyHeroId)
		{
			DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.FYY, UnlockConditionEnum.DuanDai);
			DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.FYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.xxxHeroId)
		{
			DataEyeEvent.GetInstance().UnClockConditionDistribute(HeroTypeEnum.XXX, UnlockConditionEnum.DuanDai);
			DataEyeEvent.GetInstance().UnClockHero(HeroTypeEnum.XXX);
		}
	}
	
	/// <summary>
	/// Closes the unlock popup and counts a cancel for the owning hero; nothing is unlocked or
	/// uploaded.
	/// </summary>
	public static void SMSUnlockHeroFail(int clothesId)
	{	
		ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(clothesId);
			
		if(myDoClosePopFuc != null) 
		{
			myDoClosePopFuc(clothesId);
			myDoClosePopFuc = null;
		}

		//每个角色点击解锁按钮并且取消按钮的次数（调用计费点失败会调用这个方法，点击解锁按钮并且发送短信成功后并不会调用这个方法）
		if(clothesModel.getClotheOwner() == MyParameter.xyyHeroId)
		{
			DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.XYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.myyHeroId)
		{
			DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.MYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.xhhHeroId)
		{
			DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.XHH);
		}
		if(clothesModel.getClotheOwner() == MyParameter.lyyHeroId)
		{
			DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.LYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.fyyHeroId)
		{
			DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.FYY);
		}
		if(clothesModel.getClotheOwner() == MyParameter.xxxHeroId)
		{
			DataEyeEvent.GetInstance().EachRoleClickUnclockButtonAndCansoleButtonPlayerCount(HeroTypeEnum.XXX);
		}
	}
	//保存解锁英雄成功的信息
	public static void SaveUnlockHeroClothes(ClothesModel clothesModel)
	{    
		// The close callback runs before the unlock is saved and before the success popups are
		// shown.
		if(myDoClosePopFuc != null) 
		{
			myDoClosePopFuc(clothesModel.Id);
			myDoClosePopFuc = null;
		}
		
		PlayerSession.getInstance().SaveClothesIsUnlock(clothesModel.Id);
		// When getIsMoRen() is 0, unlocking these clothes also unlocks their owning hero;
		// otherwise only the clothes are marked.
		if(clothesModel.getIsMoRen() == 0)
		{
			PlayerSession.getInstance().SaveHeroUnlockInfoById(clothesModel.getClotheOwner());
		}
        
		// Each UI controller that exists is refreshed, so one or both success popups can show, and
		// ShowUnlockHeroSuccess receives the clothes data in each case.
		if(MainMenuPanel.main != null)
		{
			MainMenuPanel.main.OnShowHeroInfo();
		}
        if (PopViewCloseControl.GetInstance() != null)
        {        
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ShowHeroUnlcokSuccess);
            ShowUnlockHeroSuccess.GetInstance().ChangeUIInfo(clothesModel);
        }        
		
		if(PopViewGamePlayControl.getInstance() != null)
		{
			PopViewGamePlayControl.getInstance().ShowUnlockHeroSuccessPop();
			ShowUnlockHeroSuccess.GetInstance().ChangeUIInfo(clothesModel);
		}
		
		
		
		// GameObject.Find returns null when no object has that name; the resulting exception is
		// caught so the unlock still finishes and is reported below.
		try
		{
			GameObject.Find(PlayerSession.getInstance().selectHeroId.ToString()).SetActive(false);
		}
		catch
		(System.Exception)
		{
			
		}
		
		DataEyeEvent.GetInstance().UnLockClothes(clothesModel.getClothesName());
	}

 	/// <summary>
 	/// Spends price units of item priceId when the player holds enough and returns true. Otherwise
 	/// it stores function, starts a recharge for the shortfall and returns false without deducting
 	/// anything. With price 100 and 30 held, it requests the recharge for priceId and 70, and
 	/// function runs only if that recharge succeeds.
 	/// </summary>
 	public static bool Buy(int priceId, int price, DoSMSSuccessOnceAgainPopFuc function = null)
	{
		ItemModel haveItemModel = PlayerSession.getInstance().GetItemModelById(priceId);
		if(haveItemModel.getCount() >= price)
		{
            SaveItem(priceId, -price);
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth, null);
			return true;
		}else{
            myDoSMSSuccessOnceAgainPopFuc = null;
            myDoSMSSuccessOnceAgainPopFuc = function;
            
			int ritePrice = price - haveItemModel.getCount();
			RechargeModel rechargeModel = ConfigContext.GetInstance().GetFirstCanBuyRechargeModel(priceId, ritePrice);
		    Recharge(rechargeModel);
			return false;
		}
	}
	//英雄满级
	public static void FullLvUp(UpgradeUIEnum upgradeType)
	{
        int nowRoleId = PlayerSession.getInstance().selectHeroId;
        HeroModel hm = PlayerSession.getInstance().GetHeroModelById(nowRoleId);
        // At or above FullLv the request is refused with alert 12006, and for ShopKnifeUI the
        // level info is refreshed first. Otherwise FULL_LEVEL is billed with the hero id, which
        // SMSFullLvSuccess takes as its parameter.
        if (hm.Level >= PlayerSession.getInstance().FullLv)
        {
            if (upgradeType == UpgradeUIEnum.ShopKnifeUI)
            {
                NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowHeroLevelInfo, upgradeType);
            }

            AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12006);
            Alert.ShowSingle(am.getText(), am.getTime());
        }
        else 
        {
            if (hm.Level < PlayerSession.getInstance().FullLv)
            {
				//满级计费点
                AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.FULL_LEVEL, SMSFullLvSuccess, SMSFullLvFail, nowRoleId);
            }
  
        }

           
	}
    public static void FullLvUp(OneKeyFullLvFinish oneKeyFullLvFinishFuc)
    {
        // Stored before the level check; only SMSFullLvSuccess invokes and clears it.
        oneKeyFullLvFinish = oneKeyFullLvFinishFuc;
        int nowRoleId = PlayerSession.getInstance().selectHeroId;
        HeroModel hm = PlayerSession.getInstance().GetHeroModelById(nowRoleId);
        if (hm.Level >= PlayerSession.getInstance().FullLv)
        {
            AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12006);
            Alert.ShowSingle(am.getText(), am.getTime());
        }
        else 
        {
            if (hm.Level < PlayerSession.getInstance().FullLv)
           {
 			//满级计费点
               AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.FULL_LEVEL, SMSFullLvSuccess, SMSFullLvFail, nowRoleId);
           }
  
         }

           
    }

	/// <summary>
	/// Only one can be pending, because each FullLvUp(OneKeyFullLvFinish) call replaces it.
	/// </summary>
	public delegate void OneKeyFullLvFinish();
    public static OneKeyFullLvFinish oneKeyFullLvFinish;
	//满级计费点成功
	public static void SMSFullLvSuccess(int nowRoleId)
	{		
		
        HeroModel hm = PlayerSession.getInstance().GetHeroModelById(nowRoleId);
        ClothesModel cm = ConfigContext.GetInstance().GetClothesModelById(hm.NowSelectClothesId);

        HeroLvModel hlm = ConfigContext.GetInstance().GetHeroLvByLv(PlayerSession.getInstance().FullLv);
		string costStr = hlm.LvUpCost;
		string[] stuffArr = costStr.Split(',');
		int itemId = int.Parse(stuffArr[0]);
		int itemCount = int.Parse(stuffArr[1]);
		
        // The hero jumps straight to FullLv with the HP configured for that level, and both are
        // saved before the callback, achievement and upload.
        hm.Level = PlayerSession.getInstance().FullLv;
		hm.HP = hlm.HP;
        
        PlayerSession.getInstance().SaveHeroLevel(nowRoleId, hm.Level, hm.HP);
        
        if (oneKeyFullLvFinish != null)
        {
            oneKeyFullLvFinish();
            oneKeyFullLvFinish = null;
        }
        AchievementController.getInstance().ChangeRoleFullLvAchieve(1);
        LoadingController.Instance.LogOut();
        string transactionDate = ConvertDateTimeInt(System.DateTime.Now).ToString();
        // SMSItemType.FULL_LEVEL is a code string and must parse as an int here, or int.Parse
        // throws before the upload.
        int ydUserId = int.Parse(SMSItemType.FULL_LEVEL);
        LoadingController.Instance.UpLoadRecharge(ydUserId , transactionDate, 1);

		AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12003);
			Alert.ShowSingle(am.getText(), am.getTime());
		
	}
	//满级计费点失败
	public static void SMSFullLvFail(int nowRoleId) 
	{		   
		
	}
	//购买礼包计费点
	public static void SMSBuyItemGift(int giftId)
	{
		GiftBagModel gm = ConfigContext.GetInstance().GetGiftBagModelById(giftId);
		// gm.SMS is the billing code, and giftId is the id the success and fail callbacks take.
		AndroidSDKManager.GetInstance().SMSBuyItems(gm.SMS.ToString(), SMSBuyItemGiftSuccess, SMSBuyItemGiftFail, giftId);
		
	}
	//当玩家购买礼包成功，之后要实现的逻辑应该是
	public static void SMSBuyItemGiftSuccess(int giftId)
	{
		GiftBagModel gm = ConfigContext.GetInstance().GetGiftBagModelById(giftId);
		// Goods is a ';'-separated list of 'type,id[,count]' entries. CLOTHES entries unlock
		// clothes id, ITEM entries add count of item id, and other types are skipped. An ITEM
		// entry with id 1001 and count 5 adds 5 of item 1001.
		string[] goodsArr = gm.Goods.Split(';');
		for(int i = 0; i < goodsArr.Length ; i++)
		{
			string[] temArr = goodsArr[i].Split(',');
			//如果是服装的话，找到相应的英雄行
			if(int.Parse(temArr[0]) == (int)SIGNITEM.CLOTHES)
			{
				ClothesModel cm = ConfigContext.GetInstance().GetClothesModelById(int.Parse(temArr[1]));
				SaveUnlockHeroClothes(cm);
				
			}
		if(int.Parse(temArr[0]) == (int)SIGNITEM.ITEM)
			{
				SaveItem(int.Parse(temArr[1]), int.Parse(temArr[2]));
			}
		}
        // giftId itself is compared with a SIGNITEM value to mark that gift as bought and to
        // refresh the gameplay item counts.
        if (giftId == (int)SIGNITEM.ZHIZUN_DAOJU_LIBAO)
		{
			PlayerSession.getInstance().SaveHaveBuyZhiZunDaoJuLiBao();
			GamePlayPanelController.getInstance().UpdateItemCountInGamePlayPanel();
		}
		LoadingController.Instance.LogOut();
		string transactionDate = ConvertDateTimeInt(System.DateTime.Now).ToString();
		int ydUserId = gm.SMS;
		LoadingController.Instance.UpLoadRecharge(ydUserId, transactionDate, 1); 

	}
	//如果购买礼包失败要实现的逻辑
	public static void SMSBuyItemGiftFail(int giftId)
	{
		// Failure only uploads status 0; nothing is granted.
		GiftBagModel gm = ConfigContext.GetInstance().GetGiftBagModelById(giftId);
		string transactionDate = ConvertDateTimeInt(System.DateTime.Now).ToString();
		int ydUserId = gm.SMS;
		LoadingController.Instance.UpLoadRecharge(ydUserId, transactionDate, 0); 
		
	}	
	public delegate void LuckDrawFinishDelegate(int modelId);	
	/// <summary>
	/// Set at the start of each draw through LuckDrawFinish and invoked without a null check, so
	/// the delegate passed in must not be null.
	/// </summary>
	private static LuckDrawFinishDelegate _luckDrawFinish;
	public static LuckDrawFinishDelegate LuckDrawFinish{
		set{_luckDrawFinish = value;}
	}
	
	/// <summary>
	/// Weighted draw using PlayerInfo.TotalWeight, the sum of the weights.
	/// </summary>
	public static void RandomLuckDrawPrize(LuckDrawFinishDelegate luckDrawFinishFuc)
	{
		LuckDrawFinish = luckDrawFinishFuc;

		List<LuckDrawModel> lm = ConfigContext.GetInstance().GetLuckDrawList();
		int totalWeight = PlayerSession.getInstance().PlayerInfo.TotalWeight;
		
		// Range(int,int) excludes the upper bound, so the value is 1..totalWeight.
		int randomValue = UnityEngine.Random.Range(1, totalWeight + 1);
		LuckDrawModel luckDrawModel = null;
		int addWeight = 0;
		// Running weight totals pick the first entry whose total reaches randomValue. With weights
		// 5, 3 and 2 and a total of 10, values 1–5 pick the first entry, 6–8 the second and 9–10
		// the third.
		for(int i = 0; i < lm.Count; i++)
		{
			addWeight += lm[i].getWeight();
					
			if(randomValue <= addWeight)
			{
				luckDrawModel = lm[i];
				break;
			}
		}

		SaveLuckDrawItemPrize(luckDrawModel.getPrize());
		_luckDrawFinish(luckDrawModel.Id);
	}
	public static void RandomLuckDrawPrize(LuckDrawFinishDelegate luckDrawFinishFuc, bool isShowAlert)
	{
		LuckDrawFinish = luckDrawFinishFuc;
		
		// When DoLuckDraw returns null, the draw ends with no prize and no callback.
		LuckDrawModel luckDrawModel = DoLuckDraw();
        
		if(luckDrawModel == null){return;}        
		
		string itemStr = luckDrawModel.getPrize();
		
		string[] itemStrArr = itemStr.Split(',');
		int itemId = int.Parse(itemStrArr[0]);
        
		// For these four items, the SkillId of the configured item names clothes with a collection
		// threshold, getCollectionUnlockNum.
		if (itemId == MyParameter.shouHuaId
            || itemId == MyParameter.yiFuId
            || itemId == MyParameter.weiJingId
            || itemId == MyParameter.lingDangId)
        {
			ItemModel itemModel = PlayerSession.getInstance().GetItemModelById(itemId);
           
            ItemModel confItemModel = ConfigContext.GetInstance().GetItemById(itemId);
            ClothesModel testClothesModel = PlayerSession.getInstance().GetClothesModelById(confItemModel.SkillId);
            
			ClothesModel clothesModel = ConfigContext.GetInstance().GetClothesModelById(confItemModel.SkillId);
			//达到限定数量 reset奖励
			if(itemModel.getCount() >= clothesModel.getCollectionUnlockNum() || testClothesModel.IsUnLock == 1)
			{
				// Once the threshold is reached or the clothes are unlocked, the
				// moRenLuckDrawPrizeId model replaces the draw, so its prize and Id are saved and
				// passed on.
				luckDrawModel = ConfigContext.GetInstance().GetLuckDrawModelById(MyParameter.moRenLuckDrawPrizeId);
			}else{
				AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12040);
				luckDrawModel.ResetPrizeUseDesc();
								// The remaining count excludes the piece being drawn, which is
								// saved only afterwards: a threshold of 10 with 6 held shows 3.
								string useDes = am.getText() + (clothesModel.getCollectionUnlockNum()  - itemModel.getCount() - 1) + luckDrawModel.getPrizeUseDesc();
				luckDrawModel.setLuckDrawResetPrize(useDes);
			}
		}
		
		SaveLuckDrawItemPrize(luckDrawModel.getPrize());
		_luckDrawFinish(luckDrawModel.Id);
	}
	
	/// <summary>
	/// Uses the same running-total pick as the first RandomLuckDrawPrize but with
	/// PlayerSession.TotalWeight; returns null if no running total reaches randomValue.
	/// </summary>
	private static LuckDrawModel DoLuckDraw()
	{
		List<LuckDrawModel> lm = ConfigContext.GetInstance().GetLuckDrawList();
		int totalWeight = PlayerSession.getInstance().TotalWeight;
		
		int randomValue = UnityEngine.Random.Range(1, totalWeight + 1);
		LuckDrawModel luckDrawModel = null;
		int addWeight = 0;
		for(int i = 0; i < lm.Count; i++)
		{
			addWeight += lm[i].getWeight();
					
			if(randomValue <= addWeight)
			{
				luckDrawModel = lm[i];
				break;
			}
		}
		return luckDrawModel;
	}
	
	private static void SaveLuckDrawItemPrize(string prize)
	{
		// prize must be 'itemId,count'; int.Parse throws on any other shape.
		string[] itemStrArr = prize.Split(',');
		int itemId = int.Parse(itemStrArr[0]);
		int ItemCount = int.Parse(itemStrArr[1]);
		SaveItem(itemId, ItemCount);
        // itemId is cast directly to ItemTypeStaticEnum and VirtualMoneyEnum, so the statistics
        // carry the raw item id; the produce record also sends the stock after the grant.
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, (ItemTypeStaticEnum)itemId, string.Empty, ItemCount, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LuckDraw);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LuckDraw, (VirtualMoneyEnum)itemId, ItemCount, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
		DataEyeEvent.GetInstance().BoxBuyTimes();
        
        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.LuckDrawType, DailyQuestType.LuckDrawType_one, 1);
		
        // Called before the comparison below; once IsFinishFreeLuckDrawEveryDay reaches
        // TipLuckDrawTimes, the lucky-draw red points are hidden on whichever menus exist.
        PlayerSession.getInstance().SaveFinishFirstFreeLuckDrawEveryDay();
		
        if(PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay >= PlayerSession.getInstance().TipLuckDrawTimes)
		{
			if(MainMenuPanel.main != null) 
			{
				MainMenuPanel.main.LuckDrawRedPointOnMainMenu(false);
			}
			if(PopViewCloseControl.GetInstance() != null)
			{
				PopViewCloseControl.GetInstance().LuckDrawRedPoint(false);
			}	
		}
		
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowTotalWealth, null);
		NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowHeroInfo,null);
	}

    /// <summary>
    /// Redeems a gift code, and an unknown code does nothing. Type 1 adds value of the item. Type 2
    /// unlocks the clothes through SMSUnlockHeroSuccess when they are still locked, ignoring value.
    /// Other types are ignored.
    /// </summary>
    public static void SaveGiftCode(string key, int value)
    {
		GiftCodeModel gm = ConfigContext.GetInstance().GetGiftCodeByCode(key);
		if(gm != null)
		{

			switch (gm.getItemType())
            {
                case 1:
					SaveItem(gm.getItemOrClothesId(), value);
                    break;
                case 2:
					ClothesModel cm = PlayerSession.getInstance().GetClothesModelById(gm.getItemOrClothesId());
					if(cm.IsUnLock == 0)
						SMSUnlockHeroSuccess(gm.getItemOrClothesId());

                    break;
                default:
                    break;
            }
		}
        
    }
}
