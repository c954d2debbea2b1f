/*
 * One shop entry. ItemPopupPanel.ShowShop fills its sprites, labels, toolId and price, and its buy
 * button runs a purchase for the shop row whose id is toolId. A session-wide isBuyItem flag on
 * PlayerSession stops a second purchase from starting while one is underway. DoBuyItem sets that
 * flag and clears it at the end of the paid path, after granting the goods, logging statistics and
 * sending the item-count notification to the UI.
 */
using UnityEngine;
using System.Collections.Generic;

public class Item : GameBasePanel {
	
	public UISprite iconSprite;
	public UISprite iconSmallSprite;
	public UISprite saleTypeIconSprite;
	public UILabel priceLabel;
	public UILabel count;
	
	public UILabel CountText;
	
	public GameObject Mix;
	
	public GameObject countParent;
	
	public UILabel itemUseDescLabel;
	
	public Transform buyToolsButton;
	
	private int _toolId;
	
	private int _price;

	private int _saleType;

	void Start () {
		UIEventListener.Get(buyToolsButton.gameObject).onClick += BuyItemsHandler;
	}

	/// <summary>
	/// The click sound plays even when the purchase is refused because isBuyItem is still set.
	/// </summary>
	private void BuyItemsHandler(GameObject go) {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		if (PlayerSession.getInstance().isBuyItem) return;
		DoBuyItem();
	}

	private void DoBuyItem() {
		PlayerSession.getInstance().isBuyItem = true;
		ShopModel shop = ConfigContext.GetInstance().GetShopById(toolId);
		int priceItemId = shop.getPriceItemId();
		int priceItemCount = shop.getPriceItemCount();
		// Buy receives the price item id, its count and DoBuyItem itself as a callback, and the
		// goods are granted only when it returns true.
		if(BuyAndRechargeUtil.Buy(priceItemId, priceItemCount, DoBuyItem)) {
			// Keys are item ids and values are the counts granted. Each pair is saved and logged
			// on its own, and the currency log passes the player's current balance of the price
			// item.
			Dictionary<int, int> items = shop.getItemsDic();
			foreach(KeyValuePair<int,int> kv in items) {
				BuyAndRechargeUtil.SaveItem(kv.Key, kv.Value);
				// 数据收集统计物品增减
				DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Buy, (ItemTypeStaticEnum)kv.Key, string.Empty, kv.Value, priceItemCount, (VirtualMoneyEnum)priceItemId, ItemStatisticalReasonEnum.Buy);
				
				DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume, VirtualMoneyReason.ItemBuy, (VirtualMoneyEnum)priceItemId, priceItemCount, PlayerSession.getInstance().GetItemModelById(priceItemId).getCount());
				
				if (PlayerSession.getInstance().IsViewSuperMaketOnPausePop){
					
					DataEyeEvent.GetInstance().BuyEachItemOnPausePopDistribute((ItemTypeStaticEnum)kv.Key);
				}
				
			}
			
			if (PlayerSession.getInstance().IsViewSuperMaketOnPausePop){
			
				DataEyeEvent.GetInstance().BuyItemOnPausePop();
			}

			// The achievement save, the alert with text id 12009 and the count notification run
			// once per purchase, after every granted item has been saved.
			BuyAndRechargeUtil.SaveBuyItemAchieve(shop);
			AlertTextModel text = ConfigContext.GetInstance().GetAlertTextById(12009);
			Alert.ShowSingle(text.getText(), text.getTime());
			NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowItemCount, null);

			LoadingController.Instance.LogOut();
            PlayerSession.getInstance().isBuyItem = false;
		}
	}
	
	public int toolId {
		get {
			return _toolId;
		}
		set {
			_toolId = value;
		}
	}
	
	public int price {
		get {
			return _price;
		}
		set {
			_price = value;
		}
	}
	
	
	public void SetCuontLabel(string counts) {
		count.text = counts;
	}

	public void HideCountLabel() {
		countParent.SetActive(false);
		Mix.gameObject.SetActive(true);
	}

	public void SetIconSprite(string icon) {
		iconSprite.spriteName = icon;	
		iconSmallSprite.spriteName = icon;
	}

	public void SetPrice(string price) {
		priceLabel.text = price;
	}

	public void SetSaleTypeSprite(string itemName) {
		saleTypeIconSprite.spriteName = itemName;
	}
	
	/// <summary>
	/// Returns silently when the prefab has no description label.
	/// </summary>
	public void SetItemUseDesc(string desc){
		if(itemUseDescLabel != null)
			itemUseDescLabel.text = desc;
	}
}
