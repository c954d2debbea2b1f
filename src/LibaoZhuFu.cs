/*
 * Runs the purchase popup for one gift pack, chosen by the liBaoZhuFu field, through a request,
 * grant and close cycle. Clicking the award button picks a private request method by gift type,
 * and that method asks AndroidSDKManager for an SMS purchase with a success and a fail callback. A
 * success callback saves the pack's items, logs them to DataEyeEvent, refreshes the main menu and,
 * for most packs, uploads a recharge record. The whereDisplayLiBao field then decides what happens
 * next: refresh the item or recharge panel in place, or close the popup through whichever popup
 * controllers exist.
 */
using UnityEngine;
using System;

/// <summary>
/// One instance is wired per gift popup, and its two enum fields set both what is bought and how
/// the popup is cleaned up afterwards.
/// </summary>
public class LibaoZhuFu : MonoBehaviour
{
	public GameObject closeButton;
	
	public GameObject awardButton;
	
	//买那个礼包
	public LiBaoZhuFuEnum liBaoZhuFu; 
	
	//在哪显示这个礼包
	public WhereDisplayLiBao whereDisplayLiBao;
	
	/// <summary>
	/// Set only in Awake and only when both price labels are assigned: the first shows the price
	/// with a currency sign, the second the bare number.
	/// </summary>
	public UILabel teShuYouHuiLiBaopriceLabel;
	
	public UILabel teShuYouHuiLiBaopriceLabel2;
	
	/// <summary>
	/// Subscribes both button handlers before any click can arrive; a null closeButton or
	/// awardButton fails here, before the price labels are touched.
	/// </summary>
	void Awake ()
	{
		UIEventListener.Get (closeButton).onClick += CloseButtonHander; 
		
		UIEventListener.Get (awardButton).onClick += AwardButtonHandler; 
		// Popups without the special-offer price labels skip the price setup entirely.
		if(teShuYouHuiLiBaopriceLabel != null && teShuYouHuiLiBaopriceLabel2 != null)
		{
			// SDK ids 0 and 1 show 0.1, and ids 2 and 3 show 1. Any other id leaves whatever text
			// the labels already had.
			switch(PlayerSession.getInstance().SDKID)
			{
			case 0:
				teShuYouHuiLiBaopriceLabel.text = "￥0.1";  
				teShuYouHuiLiBaopriceLabel2.text = "0.1"; 
				break;
			case 1:
				teShuYouHuiLiBaopriceLabel.text = "￥0.1";   
				teShuYouHuiLiBaopriceLabel2.text = "0.1";
				break;
			case 2:
				teShuYouHuiLiBaopriceLabel.text = "￥1";   
				teShuYouHuiLiBaopriceLabel2.text = "1";
				break;
			case 3:
				teShuYouHuiLiBaopriceLabel.text = "￥1";  
				teShuYouHuiLiBaopriceLabel2.text = "1";
				break;
			}
		}
	}
	
	/// <summary>
	/// The popup may be closed through the gameplay controller, the close controller, or both. Each
	/// present controller closes the gift and logs a close click, so with both present two close
	/// events are logged.
	/// </summary>
	private void CloseButtonHander (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		
		if (PopViewGamePlayControl.getInstance() != null) {
			PopViewGamePlayControl.getInstance ().CloseLiBao (liBaoZhuFu);
			
			DataEyeEvent.GetInstance().LiBaoCloseClickCount(liBaoZhuFu);
		} 
		
		if (PopViewCloseControl.GetInstance() != null) {
			PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			
			DataEyeEvent.GetInstance().LiBaoCloseClickCount(liBaoZhuFu);
		} 
		
	}
	
	/// <summary>
	/// Plays the button sound and logs the click before the purchase is requested, so a click is
	/// counted even if the purchase later fails.
	/// </summary>
	public void AwardButtonHandler (GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		
		DataEyeEvent.GetInstance().LiBaoClickCount(liBaoZhuFu);
		
		// Gift types not listed here do nothing beyond the sound and the click log.
		switch (liBaoZhuFu) {
		case LiBaoZhuFuEnum.CunZhangZhuFu:
			
			CunZhangZhuFu();   
			
			break;
			
		case LiBaoZhuFuEnum.XinShouLiBao:
			
			XinShouLiBao();   
			
			break;
			
		case LiBaoZhuFuEnum.MYYDaLiBao:
			
			MYYDaLiBao();   
			
			break;
			
		case LiBaoZhuFuEnum.XYYNewYearClothes:
			
			SMSBuyXYYNewYearClothes();   
			
			break;
		case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
			
			TeShuYouHuiLiBaoBuy();  
			
			break;
			
		// CunZhangLiWu and CunZhangXinFaMing go through CunZhangZhuFu, which picks their callbacks
		// by switching on liBaoZhuFu again.
		case LiBaoZhuFuEnum.CunZhangLiWu:
			
			CunZhangZhuFu();
			
			break;
			
		case LiBaoZhuFuEnum.CunZhangXinFaMing:
			
			CunZhangZhuFu();
			
			break;
		}
	}
	
	/// <summary>
	/// All three cases request SMSItemType.WISH and differ only in the callback pair, so what the
	/// player gets is decided by which success handler runs.
	/// </summary>
	private void CunZhangZhuFu()
	{
		switch(liBaoZhuFu )
		{
		case LiBaoZhuFuEnum.CunZhangZhuFu:
			AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.WISH, BuyCunZhangSuccess, BuyCunZhangFail, 0);
			break;
		case LiBaoZhuFuEnum.CunZhangLiWu:
			AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.WISH, BuyCunZhangLiWuSuccess, BuyCunZhangLiWuFail, 0);
			break;
		case LiBaoZhuFuEnum.CunZhangXinFaMing:
			AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.WISH, BuyCunZhangXinFaMingSuccess, BuyCunZhangXinFaMingFail, 0);
			break;
		}
	}
	
	/// <summary>
	/// Grants 20 each of shield, vacuum cleaner, aircraft and double-coin items, plus 10000 coins
	/// and 188 diamonds. After that it uploads a success record and either refreshes the item list
	/// or closes the popup.
	/// </summary>
	public void BuyCunZhangSuccess(int giftId)
	{
		
		// Each SaveItem is followed by its statistics call, so the log matches the grant one for
		// one.
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 20);
		
		DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Shield, "", 20, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 20);   
		
		DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.VacuumCleaner, "", 20, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().WingtItemId, 20);  
		
		DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Aircraft, "", 20, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DoubleGoldCoinItemId, 20);    
		
		DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.DoubleGoldCoin, "", 20, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 10000);  
		
		// The running coin count is read after SaveItem, so the log carries the balance as it
		// stands once the 10000 coins have been saved.
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 10000,  PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount() );
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 188);   
		
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Gem, 188,  PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount() );
		
		
		
		// MainMenuPanel.main is null when the main menu is not loaded; the gift button refresh is
		// skipped in that case.
		if(MainMenuPanel.main != null)
			MainMenuPanel.main.UpdateGiftButton();
		
		
		//需要上传一次平台那边我买到这个包包了
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();

		
		// int.Parse throws a FormatException if the SMS item constant is not a plain integer
		// string.
		int paycode = int.Parse(SMSItemType.WISH);
		
		
		// The last argument is 1 in every success handler and 0 in every fail handler that
		// uploads.
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 1);
		
		
		//WhereDisplayLiBao whereDisplayLiBao,继续用一个作用域看物品的话,刷新那个界面
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			// In item-list mode the popup stays open and only the shown item counts are refreshed,
			// so the new stock is visible at once.
			if(ItemBuyPanel.GetInstance() != null)
			{
				ItemBuyPanel.GetInstance().OnShowItemCount();
			}
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance ().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
	}
	
	/// <summary>
	/// A failed purchase still uploads a record, with status 0 and a timestamp-based id. In
	/// item-list mode nothing else happens, and otherwise the popup is closed.
	/// </summary>
	public void BuyCunZhangFail (int giftId)
	{
		// The transaction id is the current time converted to an integer and then to text. Two
		// uploads in the same unit of that conversion would share an id.
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.WISH);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 0);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance ().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
	}
	
	/// <summary>
	/// The newcomer pack uses its own SMS code and callback pair rather than the WISH code.
	/// </summary>
	private void XinShouLiBao()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.NEWPLAYER, BuyXinShouSuccess, BuyXinShouFail, 0);
	}
	
	/// <summary>
	/// Grants 5 shields, 2000 coins and 20 diamonds, then marks the pack as bought in the player
	/// session before refreshing the gift button. That order lets UpdateGiftButton see the new
	/// flag.
	/// </summary>
	public void BuyXinShouSuccess(int giftId)
	{
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 5);
		
		DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Shield, "", 5, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 2000);  
		
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 2000,  PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount() );
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 20);  
		
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Gem, 20,  PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount() );
		
		PlayerSession.getInstance().SaveHaveBuyZhiZunDaoJuLiBao();
		
		if(MainMenuPanel.main != null)
			MainMenuPanel.main.UpdateGiftButton();
		
		
		//需要上传一次平台那边我买到这个包包了
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.NEWPLAYER);
		
		// The upload comes after the grant, so a throw in the grant or logging steps above means
		// no success record is sent.
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 1);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				// A pending achievement title popup is shown before the gift popup closes. Only
				// the first new finished achievement is passed to the title view.
				if(PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
				{
					PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
					ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
				}
				
				PopViewGamePlayControl.getInstance ().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
		
	}
	
	/// <summary>
	/// Unlike the other fail handlers, this one also shows any pending achievement title before
	/// closing, just as its success handler does.
	/// </summary>
	public void BuyXinShouFail (int giftId)
	{
		
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.NEWPLAYER);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 0);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				if(PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
				{
					PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
					ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
				}
				
				PopViewGamePlayControl.getInstance ().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
	}
	
	/// <summary>
	/// The MYY bag shares the same request pattern; its success handler also unlocks a hero outfit.
	/// </summary>
	private void MYYDaLiBao()
	{
		
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.MYY_BAG, BuyMYYSuccess, BuyMYYFail, 0);
	}
	
	/// <summary>
	/// Grants 2000 coins and 5 diamonds, unlocks the MYY default outfit and uploads a success
	/// record. In popup mode it closes only through the gameplay controller.
	/// </summary>
	public void BuyMYYSuccess(int giftId)
	{
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 2000);  
		
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 2000,  PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount() );
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 5);  
		
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Gem, 5,  PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId).getCount() );
		
		// Hero unlocking is delegated to BuyAndRechargeUtil with the outfit id from MyParameter.
		BuyAndRechargeUtil.SMSUnlockHeroSuccess(MyParameter.myyMoRenClothesId);
		
		
		//需要上传一次平台那边我买到这个包包了
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.MYY_BAG);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 1);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
			} 
		}
		
	}
	
	
	/// <summary>
	/// This fail handler calls SMSUnlockHeroFail instead of uploading a recharge record itself. It
	/// then shows any pending achievement title before closing.
	/// </summary>
	public void BuyMYYFail (int giftId)
	{
		BuyAndRechargeUtil.SMSUnlockHeroFail(MyParameter.myyMoRenClothesId);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				
				if(PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
				{
					PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
					ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
				}
				
				PopViewGamePlayControl.getInstance ().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
	}
	
	/// <summary>
	/// Public, unlike most request methods, so it can also be started from outside the award
	/// button.
	/// </summary>
	public void SMSBuyXYYNewYearClothes()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.UNLOCK_XYY, BuyXYYNewYearClothesSuccess, BuyXYYNewYearClothesFail, 0);
	}
	
	/// <summary>
	/// Grants 5 shields, 5 vacuum cleaners and 5000 coins, unlocks the XYY festival outfit and
	/// records that it was bought. When the main menu exists it also puts the outfit on the hero
	/// and saves that choice.
	/// </summary>
	public  void BuyXYYNewYearClothesSuccess(int id)
	{
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 5);  
		
		DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.Shield, "", 5, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 5);  
		
		DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, ItemTypeStaticEnum.VacuumCleaner, "", 5, 1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.LiBao);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 5000);  
		
		DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.LiBao, VirtualMoneyEnum.Star, 5000,  PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount() );
		
		// The unlock runs before the outfit is equipped below, so the clothes are owned by the
		// time ChangeHeroClothes selects them.
		BuyAndRechargeUtil.SMSUnlockHeroSuccess(MyParameter.xyyCunJieClothesId);
		
		PlayerSession.getInstance().SaveHaveBuyYangYangFuZhuang();
		
		if(MainMenuPanel.main != null)
		{
			MainMenuPanel.main.UpdateGiftButton();
			
			// HeroSelect is only reached inside the main-menu check, so the outfit switch and its
			// saved selection happen only while the main menu is loaded.
			HeroSelect.getInstance().ChangeHeroClothes(MyParameter.xyyCunJieClothesId, null, PlayerSession.getInstance().xyyIndex);
			PlayerSession.getInstance().SaveNowHeroSelectClothesId(MyParameter.xyyHeroId, MyParameter.xyyCunJieClothesId);
			
			
		}
		
		
		
		
		
		//需要上传一次平台那边我买到这个包包了
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.UNLOCK_XYY);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 1);
		
		
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
			} 
		}
	}
	
	/// <summary>
	/// Uploads a failure record under the UNLOCK_XYY code, then closes the popup unless it sits in
	/// the item list.
	/// </summary>
	public  void BuyXYYNewYearClothesFail(int id)
	{
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.UNLOCK_XYY);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 0);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
	}
	
	/// <summary>
	/// The special-offer pack whose price Awake writes into the two labels.
	/// </summary>
	private void TeShuYouHuiLiBaoBuy()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.Special_Foreigntrade, BuyTeShuYouHuiLiBaoBuySuccess, BuyTeShuYouHuiLiBaoBuyFail, 0);
	}
	
	/// <summary>
	/// Grants 5 vacuum cleaners, 10 diamonds and 2000 coins and raises the stored buy counter by 5.
	/// No statistics or recharge upload are made on this path.
	/// </summary>
	public void BuyTeShuYouHuiLiBaoBuySuccess(int id)
	{
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 5);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 10);
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 2000);
		
		// The new count is computed from the current one, for example 3 becomes 8; the session
		// save then holds the total.
		PlayerSession.getInstance().SaveTeShuYouHuiLiBaoBuyTimes(PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes + 5);
		
		if(MainMenuPanel.main != null)
		{
			// Refreshes the special-offer icon so the menu reflects the raised buy count.
			MainMenuPanel.main.ShowTeShuYouHuiIcon();
		}
		
		// Here item-list mode refreshes RechargePanel rather than ItemBuyPanel, since this pack is
		// shown in the recharge screen.
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			if(RechargePanel.GetInstance() != null)
			{
				RechargePanel.GetInstance().UpdateRechargePanel();
			}
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
		
	}
	
	/// <summary>
	/// Uploads a failure record under the special-offer code, then closes the popup unless it sits
	/// in the item list.
	/// </summary>
	public  void BuyTeShuYouHuiLiBaoBuyFail(int id)
	{
		
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.Special_Foreigntrade);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 0);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
		
	}
	
	/// <summary>
	/// Requests the Master_Present SMS item with the same callbacks that CunZhangZhuFu uses for the
	/// CunZhangLiWu type.
	/// </summary>
	private void CunZhangLiWu()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.Master_Present, BuyCunZhangLiWuSuccess, BuyCunZhangLiWuFail, 0);
	}
	
	
	/// <summary>
	/// Grants 5 shields, 50 diamonds and 5000 coins, with no statistics or success upload, then
	/// refreshes the item list or closes the popup.
	/// </summary>
	public void BuyCunZhangLiWuSuccess(int id)
	{
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 5);  
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 50);  
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 5000);  
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			if(ItemBuyPanel.GetInstance() != null)
			{
				ItemBuyPanel.GetInstance().OnShowItemCount();
			}
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
		
	}
	
	/// <summary>
	/// Uploads its failure record under the Master_Present code, even when the request was made
	/// with the WISH code through CunZhangZhuFu.
	/// </summary>
	public  void BuyCunZhangLiWuFail(int id)
	{
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.Master_Present);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 0);
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
		
	}
	
	/// <summary>
	/// Requests the Master_NewInvent SMS item with the same callbacks that CunZhangZhuFu uses for
	/// the CunZhangXinFaMing type.
	/// </summary>
	private void CunZhangXinFaMing()
	{
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.Master_NewInvent, BuyCunZhangXinFaMingSuccess, BuyCunZhangXinFaMingFail, 0);
	}
	
	/// <summary>
	/// Grants 10 shields, 10 vacuum cleaners, 70 diamonds and 7000 coins, then refreshes the item
	/// list or closes the popup, with no statistics or upload.
	/// </summary>
	public void BuyCunZhangXinFaMingSuccess(int id)
	{
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().ShieldItemId, 10); 
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().MengetItemId, 10); 
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().DiamondItemId, 70);  
		
		BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 7000);  
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			if(ItemBuyPanel.GetInstance() != null)
			{
				ItemBuyPanel.GetInstance().OnShowItemCount();
			}
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
		
	}
	
	/// <summary>
	/// Uploads its failure record under the Master_NewInvent code, then closes the popup through
	/// each controller present unless it is shown in the item list.
	/// </summary>
	public  void BuyCunZhangXinFaMingFail(int id)
	{
		string transcationId = BuyAndRechargeUtil.ConvertDateTimeInt(System.DateTime.Now).ToString ();
		
		int paycode = int.Parse(SMSItemType.Master_NewInvent);
		
		LoadingController.Instance.UpLoadRecharge(paycode, transcationId, 0);
		
		
		if(whereDisplayLiBao == WhereDisplayLiBao.DisplayInItemList)
		{
			return;
		}
		else
		{
			if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().CloseLiBao (liBaoZhuFu);
			} 
			
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().CloseLiBao (liBaoZhuFu);
			} 
		}
		
	}
}
