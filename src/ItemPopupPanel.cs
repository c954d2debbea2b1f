/*
 * Popup that lists shop goods for purchase, opened either from the main menu or during gameplay.
 * OnSetItemUIType records the caller type and picks the content: either the normal list, rebuilt
 * by the ShowShop coroutine from every ShopModel sorted by ShowOrder, or the single gift-pack
 * view. The stored type later decides how ClosePanel hides the popup and whether the gameplay
 * controller is told to update and start its countdown.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class ItemPopupPanel : GameBasePanel {
	
	public Transform closeMenu;

	public Transform closeMenu2;
	
	public Transform panelParent;
	
	public GameObject toolsPrefab;

	public GameObject normalBuyItemsGameObject;
				
	public GameObject zhiZunDaoJuLiBaoGameObject;
	
	private ItemBuyUIType itemBuyType;
	
	void Start () {
		UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
		UIEventListener.Get(closeMenu2.gameObject).onClick += CloseSMSPopupHandler;
	}
	
	public void OnSetItemUIType(ItemBuyUIType type){
		itemBuyType = type;

		if(type == ItemBuyUIType.GamePlay){
						
					// The gift pack takes the place of the list once, because the flag is cleared
					// after showing it and the next gameplay opening shows the list. If
					// IsBuyZhiZunDaoJuLiBao is non-zero, the list is shown instead.
					if(PlayerSession.getInstance().isShowZhiZuDaoJuLiBao && PlayerSession.getInstance().PlayerInfo.IsBuyZhiZunDaoJuLiBao == 0){
					ShowZhiZunDaoJuLiBao();
					PlayerSession.getInstance().isShowZhiZuDaoJuLiBao = false;
						
					}else{
					ShowBuyItems();
					}

		}

		// Types other than GamePlay and Main leave both views as they were.
		if(type == ItemBuyUIType.Main){

			ShowBuyItems();
		}

	}
	
	private void ShowBuyItems(){
		
		normalBuyItemsGameObject.SetActive(true);
		zhiZunDaoJuLiBaoGameObject.SetActive(false);
		
		// Old entries are cleared first so that reopening the popup does not append a second copy
		// of the list.
		GameObjectUtil.DestroyChildren(panelParent);
		StartCoroutine(ShowShop(toolsPrefab, panelParent));
	}
	
	private void ShowZhiZunDaoJuLiBao(){
		zhiZunDaoJuLiBaoGameObject.SetActive(true);
		normalBuyItemsGameObject.SetActive(false);
	}
	
	void ClosePopupHandler(GameObject go) {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		ClosePanel();
	}
	
	public void ClosePanel(){

		// Main and any unlisted type close the menu popup and its dark background. GamePlay closes
		// the in-game buy panel and tells the gameplay controller to update its info and start its
		// countdown.
		switch (itemBuyType){
		case ItemBuyUIType.Main:
			PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ToolsMenuPanel);
			PanelController.getInstance().HideBlackBackGround();
			break;
		case ItemBuyUIType.GamePlay:
			GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.ItemBuyPanel);
			NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.UpdateInfo, null);
			NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.StartCountDown, null);
			break;
		default:
			PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ToolsMenuPanel);
			PanelController.getInstance().HideBlackBackGround();
			break;
		}

	}

	void CloseSMSPopupHandler(GameObject go) {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		CloseSMSPanel();
	}

	/// <summary>
	/// Always takes the gameplay close path, whatever type was recorded.
	/// </summary>
	public void CloseSMSPanel() {
		GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.ItemBuyPanel);
		NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.UpdateInfo, null);
		NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.StartCountDown, null);
	}
	
	/// <summary>
	/// Entries whose Type is Mix keep their count hidden and are skipped here. The others show the
	/// player's count for the item whose id is the numeric value of Type.
	/// </summary>
	public void OnShowItemCount(){
		Item[] items = panelParent.GetComponentsInChildren<Item>();
		
		foreach(Item it in items){
			ShopModel shopModel = ConfigContext.GetInstance().GetShopById(it.toolId);
			
			if(shopModel.Type != ShopTypeEnum.Mix){
				it.SetCuontLabel(PlayerSession.getInstance().GetItemModelById((int)shopModel.Type).getCount()+"");						
			}
		}
  	}
	
	private GameObject CreateShop(GameObject itemPrefab) {
		return Instantiate(itemPrefab);
	}
	
	IEnumerator ShowShop(GameObject itemPrefab, Transform panelParent) {
	  
	  // Waits one frame, so the entries are built on the frame after ShowBuyItems cleared the
	  // parent.
	  yield return null;
		
	  List<ShopModel> shopList = ConfigContext.GetInstance().GetAllShopList();
      
	  // Rows are shown in ascending ShowOrder. For example, rows with ShowOrder 3, 1 and 2 appear
	  // in the order 1, 2, 3.
	  List<ShopModel> models = shopList.OrderBy(s => s.ShowOrder).ToList();
	  for (int i = 0; i < models.Count; i++) {
	  	GameObject shopItem = CreateShop(itemPrefab);
	  	if (shopItem != null) {
			// Both models are keyed by the row's price item id. The player's copy supplies the
			// count label and the config copy supplies the sale-type icon.
			ItemModel itemModel = PlayerSession.getInstance().GetItemModelById(models[i].getPriceItemId());
			ItemModel configItemModel = ConfigContext.GetInstance().GetItemById(models[i].getPriceItemId());
	  		shopItem.transform.parent = panelParent;
	  		shopItem.transform.localScale = Vector3.one;
	  		shopItem.GetComponent<Item>().SetIconSprite(models[i].Icon);
			shopItem.GetComponent<Item>().SetSaleTypeSprite(configItemModel.getIcon());
			shopItem.GetComponent<Item>().SetPrice(models[i].getPriceItemCount()+"");
			if (models[i].Type == ShopTypeEnum.Mix) {
				shopItem.GetComponent<Item>().HideCountLabel();
			} else {
				shopItem.GetComponent<Item>().SetCuontLabel(itemModel.getCount()+"");
			}
			
				shopItem.GetComponent<Item>().toolId = models[i].Id;
				shopItem.GetComponent<Item>().price = models[i].getPriceItemCount();
	  	}
	  }
	    // Reposition runs after all entries are parented so the grid lays them out together, and
	    // the OnShowItemCount notification is sent after that.
	    panelParent.GetComponent<UIGrid>().Reposition();
	  	NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowItemCount, null);
	}
	

}
