/*
 * Keeps the current day's daily quest list as a persistent singleton: the first instance survives
 * scene loads and any later copy destroys itself. InitDailyQuestList loads the list from
 * PlayerSession. The other methods read or change entries and write the whole list back through
 * SaveDailyQuestList. Each entry stores player state, while its type and target come from
 * ConfigContext by the entry's id.
 */
using UnityEngine;
using System.Collections.Generic;
public class DailyQuestController : MonoBehaviour {
    private List<DailyQusetModel> dailyQuestModelList = new List<DailyQusetModel>();
    //单利
    static DailyQuestController instance = null;
    void Awake() {
        // Only the first instance becomes the singleton and is kept; one brought by the scene
        // loading again goes.
        if (instance == null) {
            instance = this;
        }
        else {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }
    public static DailyQuestController GetInstance() {
        return instance;
    }

    /// <summary>
    /// Until this runs, the list is the empty one from the field initializer, so both counts read
    /// 0.
    /// </summary>
    public void InitDailyQuestList() {
        this.dailyQuestModelList = PlayerSession.getInstance().GetDailyQuest3List();
    }

    //返回每日任务List
    public List<DailyQusetModel> GetTodayDailyQuest() {
        if (this.dailyQuestModelList != null) {
            return this.dailyQuestModelList;
        }
        else {
            Debug.Log("dailyQuestModelList is null in DailyQuestController");
            return null;
        }
    }

    //返回今天完成了几个任务
    public int GetHaveFinishDailyQuestCount() {
        int count = 0;
        for (int i = 0; i < this.dailyQuestModelList.Count; i++) {
            if (this.dailyQuestModelList[i].IsFinish == 1) {
                count++;
            }
        }
        return count;
    }

    //返回总共的每经任务数量
    public int GetTotalDailyQuestCount() {
        return this.dailyQuestModelList.Count;
    }

    //重置“每次”类型的任务进度
    public void RestOnceType() {
        // Finished quests are skipped, so only unfinished quests of the once type lose their
        // progress. The list is saved even when nothing changed.
        for (int i = 0; i < this.dailyQuestModelList.Count; i++) {
            if (this.dailyQuestModelList[i].IsFinish == 1) {
                continue;
            }
            DailyQusetModel config = ConfigContext.GetInstance().GetDailyQuestModelById(this.dailyQuestModelList[i].Id);
            if (config.getBigType() == DailyQuestType.OnceType) {
                this.dailyQuestModelList[i].Progress = 0;
            }

        }
        this.SaveDailyQuestList();
    }

    //做任务，更新进度
    public void DoDailyQuest(DailyQuestType bigType,DailyQuestType smallType,int count) {
        // Adds count to the first quest whose configured big and small types both match, then
        // stops. A finished match returns without saving. Progress is not capped: with a total of
        // 5, progress 3 plus a count of 4 stores 7 and marks the quest finished. Only the call
        // that crosses the total raises the daily-duty reminder count and turns the red dots on.
        for (int i = 0; i < this.dailyQuestModelList.Count; i++) {
            DailyQusetModel config = ConfigContext.GetInstance().GetDailyQuestModelById(this.dailyQuestModelList[i].Id);

            if (config.getBigType() == bigType && config.getSmallType() == smallType) {
                if (this.dailyQuestModelList[i].IsFinish == 1) {
                    return;
                }
                this.dailyQuestModelList[i].Progress += count;
                if (this.dailyQuestModelList[i].Progress >= config.getTotal()) {
                    this.dailyQuestModelList[i].IsFinish = 1;

                    //红点判断
                    PlayerSession.getInstance().TipEverydayDutyTimes++;
                    if (PlayerSession.getInstance().TipEverydayDutyTimes > 0) {
                        if (MainMenuPanel.main != null) {
                            MainMenuPanel.main.EverydayDutyRedPointOnMainMenu(true);
                        }
                        if (PopViewCloseControl.GetInstance() != null) {
                            PopViewCloseControl.GetInstance().EverydutyRedPoint(true);
                        }
                    }
                }
                this.SaveDailyQuestList();
                return;

            }
        }
    }

    //改变任务的IsGetPrize  =1
    public void ChangeDailyQuestIsGetById(int id) {
        // Marks the first entry with this id as claimed. The list is saved whether or not any
        // entry matched.
        for (int i = 0; i < this.dailyQuestModelList.Count; i++) {
            if (this.dailyQuestModelList[i].Id == id) {
                this.dailyQuestModelList[i].IsGetPrize = 1;
                break;
            }
        }
        SaveDailyQuestList();
    }

    //改变任务Isfinish
    public void ChangeDailyQuestIsFinishById(int id) {
        for (int i = 0; i < this.dailyQuestModelList.Count; i++) {
            if (this.dailyQuestModelList[i].Id == id) {
                this.dailyQuestModelList[i].IsFinish = 1;
                break;
            }
        }
        SaveDailyQuestList();
    }

    public void SaveDailyQuestList() {
        PlayerSession.getInstance().SaveDailyQuestToLocalData(this.dailyQuestModelList);
    }


}
