/*
 * Draws one daily quest row and handles claiming its prize. ChangeUI takes the player's entry for
 * state and the config entry for the icon, name, description, total and prizes. It sets the
 * progress bar and shows one of three prize states: claimable, claimed, or greyed out while
 * unfinished. The claim handler grants the configured items, logs them through DataEyeEvent, marks
 * the quest claimed in DailyQuestController and lowers the daily-duty reminder count.
 */
using UnityEngine;
using System.Collections.Generic;
public class DailyQuestUI : MonoBehaviour {
    private int id;
    public UISprite dailyQuestIcon;
    public UILabel dailyQuestName;
    public UILabel dailyQuestFinishDesc;
    public UISprite progress_Sprite;
    public int progress_TotalDistance = 230;
    public UILabel progress_NowCount;
    public UILabel progress_TotalCount;
    public UISprite[] prize_Icon;
    public UILabel[] prize_Count;
    public Transform prize_Button;
    public GameObject prize_BlackGameObjcet;
    public GameObject prize_GameObjcet;
    public GameObject prize_HaveGetObjcet;
    void Start() {
        UIEventListener.Get(prize_Button.gameObject).onClick += GetPrizeHandler;
    }

    public void ChangeUI(DailyQusetModel pModel, DailyQusetModel cModel) {
        // The id comes from the config entry, and the claim handler later uses it to look up the
        // prizes again.
        id = cModel.Id;
        if (dailyQuestIcon != null) {
            dailyQuestIcon.spriteName = cModel.getIcon();
        }

        if (dailyQuestName != null) {
            dailyQuestName.text = cModel.getName();
        }
        if (dailyQuestFinishDesc != null) {
            dailyQuestFinishDesc.text = cModel.getDesc();
        }

        if (progress_TotalCount != null) {
            progress_TotalCount.text = cModel.getTotal().ToString();
        }

        if (progress_NowCount != null && progress_Sprite != null) {

            int progress = pModel.Progress;
            // Zero progress hides the bar and a finished quest fills the whole width. Otherwise
            // the width is scaled with integer math, for example 230 * 2 / 5 = 92 pixels. A zero
            // total on that last path would throw DivideByZeroException.
            if (progress == 0) {
                progress_NowCount.text = "0";
                progress_Sprite.gameObject.SetActive(false); //进度条显示为0

            }
            else if (pModel.IsFinish == 1) {
                progress_NowCount.text = cModel.getTotal().ToString();
                progress_Sprite.width = progress_TotalDistance;
                progress_Sprite.gameObject.SetActive(true);
            }
            else {
                progress_NowCount.text = progress.ToString();
                progress_Sprite.width = progress_TotalDistance * progress / cModel.getTotal();
                progress_Sprite.gameObject.SetActive(true);     //设置进度条
            }
            
        }

        //按钮状态设置 ，是否为黑，是否显示领取，是否为已领取
        if (pModel.IsFinish == 1 && pModel.IsGetPrize == 0) {
            //1,绿色按钮
            prize_GameObjcet.SetActive(true);
            prize_HaveGetObjcet.SetActive(false);
            prize_BlackGameObjcet.SetActive(false);
        }
        else if (pModel.IsFinish == 1 && pModel.IsGetPrize == 1) {
            //2，已领取
            prize_HaveGetObjcet.SetActive(true);
            prize_GameObjcet.SetActive(false);
            prize_BlackGameObjcet.SetActive(false);
        }

        else {
            // 3，黑色，预示还没完成
            prize_BlackGameObjcet.SetActive(true);
            prize_GameObjcet.SetActive(false);
            prize_HaveGetObjcet.SetActive(false);
        }

        //奖励Icon及Count
        Dictionary<int, int> prizeDic = cModel.getPrizeDic();
        int index = 0;
        foreach (KeyValuePair<int, int> kv in prizeDic) {
            ItemModel itemModel = ConfigContext.GetInstance().GetItemById(kv.Key);
            prize_Icon[index].spriteName = itemModel.getIcon();
            prize_Count[index].text = kv.Value.ToString();
            index++;
        }
    }
    
    private void GetPrizeHandler(GameObject go) {
        // Prizes come from the config entry for the stored id, so ChangeUI must have run first.
        DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(id);
        Dictionary<int, int> prizeDic = cModel.getPrizeDic();
        foreach (KeyValuePair<int, int> kv in prizeDic) {
            BuyAndRechargeUtil.SaveItem(kv.Key, kv.Value);

            //数数上传
            DataEyeEvent.GetInstance().ItemStatistics(global::ItemStatisticalWayEnum.Get, (global::ItemTypeStaticEnum)kv.Key, string.Empty, kv.Value, 1L, global::VirtualMoneyEnum.Star, global::ItemStatisticalReasonEnum.DailyDuty);
            DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(global::VirtualGoodsSourceStatisticalTypeEnum.Produce, global::VirtualMoneyReason.DailyDuty, (global::VirtualMoneyEnum)kv.Key, kv.Value, PlayerSession.getInstance().GetItemModelById(kv.Key).getCount());

        }
        //修改model的IsGetPrize
        DailyQuestController.GetInstance().ChangeDailyQuestIsGetById(this.id);

        //ui变化
        prize_HaveGetObjcet.SetActive(true);
        prize_GameObjcet.SetActive(false);

        //红点判断
        PlayerSession.getInstance().TipEverydayDutyTimes--;
        // DoDailyQuest raised the reminder count once per finished quest. When claims bring it to
        // zero or below, the main menu and close-control red dots are turned off where those
        // instances exist.
        if (PlayerSession.getInstance().TipEverydayDutyTimes <= 0) {
            if (MainMenuPanel.main != null) {
                MainMenuPanel.main.EverydayDutyRedPointOnMainMenu(false);
            }
            if (PopViewCloseControl.GetInstance() != null) {
                PopViewCloseControl.GetInstance().EverydutyRedPoint(false);
            }
        }

    }
}
