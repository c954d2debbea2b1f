/*
 * A click grants 888 of the gold-coin item only while IsGetEveryDaySharePrize is 0, then sets it
 * to 1, so repeat clicks grant nothing. Either way, the pop-up is closed and AndroidSDKManager is
 * told the prize step is finished.
 */
using UnityEngine;
public class WeiChatSharePrize : MonoBehaviour
{
	public GameObject getPrizeButton;

    void Start()
    {
        UIEventListener.Get(getPrizeButton).onClick += GetPrizeHandler;
    }

    public void GetPrizeHandler(GameObject go)
    {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        //发送领取奖励
	    if (PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize==0)
	    {
            BuyAndRechargeUtil.SaveItem(PlayerSession.getInstance().GoldCoinItemId, 888);
		    PlayerSession.getInstance().SaveIsGetSharePrize(1);
	    }
        
        //关闭此窗口
        if (PopViewCloseControl.GetInstance() != null)
        {
            PopViewCloseControl.GetInstance().CloseAllPop();
        }
        else if (PopViewGamePlayControl.getInstance() != null)
        {
            // Used only when the general pop-up closer is absent.
            PopViewGamePlayControl.getInstance().CloseWeiChatPrizePop();
        }
        
        AndroidSDKManager.GetInstance().OnGetSharePrizeFinish();
    }
}
