/*
 * Shows the daily quest gold box, which can be opened once all of today's quests are finished.
 * Enabling it hides the box animation object and refreshes the finished and total labels, the
 * button sprite and the description, using DailyQuestController and the player's claimed flag. A
 * click when everything is done and still unclaimed starts the box through GoldBoxPanel, saves the
 * claim and greys the button. The panel's callback later hides the box and sets the time scale.
 */
using UnityEngine;
using System.Collections;

public class DailyQuestGoldBox : MonoBehaviour {
    public Transform goldBoxTransform;
    public UILabel nowGoldBoxProgress;
    public UILabel totalGoldBoxProgress;
    public UILabel goldBoxDesc;
    public GoldBoxPanel myGoldBoxPanel;
    public GameObject glodBoxGameObjce;
    public bool isInGamePlaySence = true;
    void Start() {
        UIEventListener.Get(goldBoxTransform.gameObject).onClick += GetGoldBoxPrizeHandler;
    }

    void OnEnable() {
        this.glodBoxGameObjce.SetActive(false);
        ShowGoldBoxUI();
    }
    /// <summary>
    /// With an empty quest list the finished count of 0 already equals the total of 0, so the box
    /// counts as complete.
    /// </summary>
    private void GetGoldBoxPrizeHandler(GameObject go) {
        //判断是否到达了打开宝箱的条件
        if (DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount() >= DailyQuestController.GetInstance().GetTotalDailyQuestCount()) {
            //任务中都做完了
            if(PlayerSession.getInstance().PlayerInfo.IsGetDailyQuestPrize == 0)
            {
                //奖励还没拿到
                glodBoxGameObjce.SetActive(true);
                this.myGoldBoxPanel.OutSideReadyOpenGoldBox(LuckDrawFinish);
                // The claim is saved right away, before the opening finishes.
                PlayerSession.getInstance().SaveHaveGetDailyQuestPrize();
                this.goldBoxDesc.text = "奖励已领取";
                this.goldBoxTransform.GetComponent<UISprite>().spriteName = "N115_ReceiveGryButton";
            }
        }

    }

    void LuckDrawFinish() {
        StartCoroutine("CloseGoldBoxGameObjcet");
    }

    /// <summary>
    /// Waits 150 frames, because elapsed grows by 0.01 per frame rather than by real time, then
    /// hides the box. Time.timeScale is then set to 0 in the gameplay scene and to 1 elsewhere.
    /// </summary>
    IEnumerator CloseGoldBoxGameObjcet() {
        float elapsed = 0f;
        while (elapsed < 1.5f) {

            elapsed += 0.01f;
            yield return null;
        }
        this.glodBoxGameObjce.SetActive(false);
        if (this.isInGamePlaySence) {
            Time.timeScale = 0f;
        }
        else {
            Time.timeScale = 1f;
        }

    }
    private void ShowGoldBoxUI() {
        this.nowGoldBoxProgress.text = DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount().ToString();
        if (DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount() >= DailyQuestController.GetInstance().GetTotalDailyQuestCount()) {
            //任务中都做完了
            if (PlayerSession.getInstance().PlayerInfo.IsGetDailyQuestPrize == 0) {
                //奖励还没拿到
                this.goldBoxTransform.GetComponent<UISprite>().spriteName = "N115_ReceiveGreenButton";
            }
            else {
                this.goldBoxTransform.GetComponent<UISprite>().spriteName = "N115_ReceiveGryButton";
            }
        }
        else {
            this.goldBoxTransform.GetComponent<UISprite>().spriteName = "N115_ReceiveGryButton";
        }
        this.totalGoldBoxProgress.text = DailyQuestController.GetInstance().GetTotalDailyQuestCount().ToString();

        if (DailyQuestController.GetInstance().GetHaveFinishDailyQuestCount() >= DailyQuestController.GetInstance().GetTotalDailyQuestCount()) {
            //任务中都做完了
            if (PlayerSession.getInstance().PlayerInfo.IsGetDailyQuestPrize == 0) {
                //奖励还没拿到
                this.goldBoxDesc.text = "任务已完成,请点击领取奖励";
            }
            else {
                this.goldBoxDesc.text = "奖励已领取";
            }
        }
    }
}
