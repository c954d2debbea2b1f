/*
 * Shows one recharge offer and starts its purchase. UpdateUI stores the model and copies its
 * fields into the assigned widgets. A later buy click uses that stored model, so a click before
 * any UpdateUI only logs a message. While the login proxy reports a recharge in progress, the
 * purchase is refused with an alert.
 */
using UnityEngine;
public class RechargeUI : MonoBehaviour
{
    private RechargeModel rechargeModel;
    
    /**
     * icon
     */
    public UISprite iconSprite; 
    
    /**
     * 折扣
     */
    public UILabel discountLabel;
    public GameObject discountGameObject;
    /**
     * 名称
     */
    public UILabel nameLabel;
    /**
     * 道具icon
     */
    public UISprite itemIconSprite;
    /**
     * 道具数量
     */
    public UILabel itemNumLabel;
    /**
     * 价格
     */
    public UILabel showPricelabel;

    public Transform buyButton;



	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(buyButton.gameObject).onClick += BuyButtonHandler;
	}

    public void UpdateUI(RechargeModel model)
    {
        this.rechargeModel = model;
        // Each null check lets a prefab leave out that widget.
        if (iconSprite != null)
        {
            iconSprite.spriteName = model.Icon;
        }
        // Discount is text, and only the exact string "0" hides the badge. Any other text, such as
        // "8", shows the badge with that text.
        if ("0".Equals(model.Discount))
        {
            discountGameObject.SetActive(false);
        }
        else
        {
            discountGameObject.SetActive(true);
            if (discountLabel != null)
            {
                discountLabel.text = model.Discount;
            }
        }
        if (nameLabel != null)
        {
            nameLabel.text = model.Name;
        }
        // The item icon comes from the configured item for model.ItemId, while the count shown
        // comes from the recharge model itself.
        ItemModel itemModel = ConfigContext.GetInstance().GetItemById(model.ItemId);
        if (itemIconSprite != null)
        {
            itemIconSprite.spriteName = itemModel.getIcon();
        }
        if (itemNumLabel != null)
        {
            itemNumLabel.text = model.ItemNum.ToString();
        }
        if (showPricelabel != null)
        {
            showPricelabel.text = model.Price.ToString();
        }
    }

    private void BuyButtonHandler(GameObject go)
    {
		MusicManager.GetInstance ().PlayUIAudio ((int)AudioTypeEnum.UIBotton);
		// Stops a second purchase while one is still pending and shows the configured alert text
		// for its configured time.
		if(LoadingController.Instance.loginProxy.GetIsNowRecharge()){
			AlertTextModel alertTextModel = ConfigContext.GetInstance().GetAlertTextById(12038);
			Alert.ShowSingle(alertTextModel.getText(),alertTextModel.getTime());
			return;
		}
        if (rechargeModel != null)
        {
            BuyAndRechargeUtil.Recharge(rechargeModel);
        }
        else
        {
            Debug.Log("rechargeModel is null");
        }
    }

}
