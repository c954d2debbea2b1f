/*
 * Shows one achievement title entry, identified by setId: its icon, name, description and progress
 * against the configured target. ChangeThisUI must run after setId. Finished titles show a full
 * bar and a select button; unfinished ones show partial progress and a jump button priced from the
 * prize string. The jump button buys the title outright through DoJump, and the select button
 * makes it the player's current title and notifies other UI.
 */
using System;
using UnityEngine;
/// <summary>
/// FileName:GetTitlesUI.cs
/// Description: 获得称号ui
/// </summary>
public class GetTitlesUI : MonoBehaviour
{
    private int id;
    public UISprite titleIcon;
    public UILabel titleName;
    public UILabel titleDesc;
    //进度UI
    public UILabel titleProgress_Total;
    public UILabel titleProgress_now;
    public UISprite titleProgress_Bar;
    public Transform titleSelectButton;
    public GameObject titleSelectGameObject;
    public UISprite titleSelectSprite;

    //跳转UI
    public Transform titleJumpButton;
    public GameObject titleJumpGameObject;
    public UISprite titleJump_icon;
    public UILabel titleJump_Num;

    void Start()
    {
        UIEventListener.Get(titleSelectButton.gameObject).onClick += SelectHandler;
        UIEventListener.Get(titleJumpButton.gameObject).onClick += JumpHandler;
    }

    
    public void setId(int outId)
    {
        id = outId;
    }

    /// <summary>
    /// Width of a full progress bar; partial bars are scaled from it.
    /// </summary>
    public int progress_Distance = 193;

    public void ChangeThisUI()
    {
        AchieveModel playerAchieve = PlayerSession.getInstance().GetAchieveModelById(id);
        AchieveModel configAchieve = ConfigContext.GetInstance().GetAchieveById(id);
        titleIcon.spriteName = configAchieve.getAchieveIcon();
        if (titleName != null)
        {
            titleName.text = configAchieve.getShowName();
        }
        titleDesc.text = configAchieve.getShowDesc();
        titleProgress_Total.text = configAchieve.getParameter().ToString();

        // Progress is looked up by achievement type, so titles of the same type read the same
        // value.
        int nowProgress = PlayerSession.getInstance().GetAchieveOldProgress(configAchieve.getAchieveType());

        //已经点亮
        if (playerAchieve.IsFinish == 1)
        {
            //显示进度
            titleProgress_now.text = configAchieve.getParameter().ToString();
            // A finished title shows a full bar and the target as its count, whatever progress is
            // stored.
            titleProgress_Bar.width = progress_Distance;
            titleProgress_Bar.gameObject.SetActive(true);
            titleSelectGameObject.SetActive(true);
            titleJumpGameObject.SetActive(false);
            //当前称号是这个，显示选中
            if (id == PlayerSession.getInstance().PlayerInfo.NowTitleId)
            {
                titleSelectSprite.gameObject.SetActive(true);
            }
            //称号不是这个，隐藏选中
            else
            {
                titleSelectSprite.gameObject.SetActive(false);
            }
        }
        //未点亮
        else
        {
            titleSelectGameObject.SetActive(false);
            titleJumpGameObject.SetActive(true);

            //显示进度
            titleProgress_now.text = nowProgress.ToString();

            // Zero progress hides the bar instead of drawing it at zero width.
            if (nowProgress == 0)
            {
                titleProgress_Bar.gameObject.SetActive(false);
            }
            else
            {
                titleProgress_Bar.gameObject.SetActive(true);
                // Integer math multiplies first and then divides, so with target 10 and progress 3
                // the width is 193 * 3 / 10 = 57.
                titleProgress_Bar.width = progress_Distance * nowProgress / configAchieve.getParameter();
            }

            //显示前去获得UI
            string[] prize = configAchieve.getPrize().Split(',');
            int itemId = int.Parse(prize[0]);
            string prizeCount = prize[1];
            ItemModel configItem = ConfigContext.GetInstance().GetItemById(itemId);
            titleJump_icon.spriteName = configItem.getIcon();
            titleJump_Num.text = prizeCount;
        }
    }

    private void JumpHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        DoJump();
    }


    /// 前去获得
    private void DoJump()
    {
        AchieveModel configAchieve = ConfigContext.GetInstance().GetAchieveById(id);

        // Parses the same prize string as ChangeThisUI, here both parts as ints, and passes them
        // to BuyAndRechargeUtil.Buy with DoJump itself as the callback argument.
        string[] prize = configAchieve.getPrize().Split(',');
        int itemId = int.Parse(prize[0]);
        int num = int.Parse(prize[1]);
        if (BuyAndRechargeUtil.Buy(itemId, num, DoJump))
        {
            // Runs only when Buy returns true. It shows the alert, sets the achievement type's
            // total to its target, marks the title finished, and then switches the UI to the
            // finished layout.
            AlertTextModel configAlert = ConfigContext.GetInstance().GetAlertTextById(12009);
            Alert.ShowSingle(configAlert.getText(), configAlert.getTime());

            AchieveModel playerAchieve = PlayerSession.getInstance().GetAchieveModelById(id);

            //达成该成就的数值给玩家
            PlayerSession.getInstance().SaveAchieveTotalInfo(configAchieve.getAchieveType(), configAchieve.getParameter());
            //将该成就点亮
            PlayerSession.getInstance().SaveAchieveModelIsFinish(id);

            //设置UI
            //显示进度
            titleProgress_now.text = configAchieve.getParameter().ToString();
            // Mirrors the finished branch of ChangeThisUI without rereading the session; the
            // select highlight is left as it was.
            titleProgress_Bar.width = progress_Distance;
            titleProgress_Bar.gameObject.SetActive(true);
            titleSelectGameObject.SetActive(true);
            titleJumpGameObject.SetActive(false);

            // Records the spent item id, the amount, and the player's count read after the
            // purchase.
            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume, VirtualMoneyReason.ChengHaoHuoQu, (VirtualMoneyEnum)itemId, num, PlayerSession.getInstance().GetItemModelById(itemId).getCount());
        }
    }

    private void SelectHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // Choosing the title that is already current does nothing, including the notifications.
        if (id != PlayerSession.getInstance().PlayerInfo.NowTitleId)
        {
            AchieveModel configAchieve = ConfigContext.GetInstance().GetAchieveById(id);
            //更改玩家称号
            PlayerSession.getInstance().ChangePlayerTitle(configAchieve.getShowName());
            //选中该成就
            PlayerSession.getInstance().SaveAchieveModelIsSelect(id);
            titleSelectSprite.gameObject.SetActive(true);

            // Both notifications go out after the session is updated, so listeners read the new
            // title.
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowPlayerLever, null);
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.TitlesSelectedResetUI, null);
        }
    }
}
