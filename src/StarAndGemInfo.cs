/*
 * Shows the player's counts of the gold-coin and diamond items, refreshing each time the object is
 * enabled. Other code can call UpdateCount through the static instance set in Awake.
 */
using UnityEngine;
public class StarAndGemInfo : MonoBehaviour
{ 
    public UILabel starNumLabel;
    public UILabel gemNumLabel;

    static StarAndGemInfo instance = null;
    public static StarAndGemInfo GetInstance()
    {
        return instance;
    }
    void Awake()
    {
        instance = this;
    }
    void OnEnable()
    {
        UpdateCount();
    }
    public void UpdateCount()
    {
        ItemModel starItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId);
        starNumLabel.text = starItem.getCount().ToString();
        ItemModel gemItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId);
        gemNumLabel.text = gemItem.getCount().ToString();
    }
}
