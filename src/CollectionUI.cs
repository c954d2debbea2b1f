/*
 * Drives one row of the collection list, for the entry whose id was set through setId.
 * ChangeThisUI joins the player's record (progress and flags) with the config record (icon, text,
 * total and prizes) for that id. It then picks one of four looks: claimed, finished but unclaimed
 * with the claim button, the first unfinished entry with a progress bar, or a later entry marked
 * not started. The prize table it stores is reused by the claim handler, so ChangeThisUI must run
 * before the button is clicked. Claiming grants the items, logs them through DataEyeEvent, saves
 * the claimed flag and lowers the red-bag reminder count.
 */
using UnityEngine;
using System.Collections.Generic;
public class CollectionUI : MonoBehaviour {
    private int id;
    public UISprite icon;
    public UILabel desc;

    public UILabel finishOrNot;
    public UILabel finishCount;

    public GameObject progressGameObject;
    public UISprite progress_Sprite;
    public UILabel progress_NowCount;
    public UILabel progress_TotalCount;
    /// <summary>
    /// Full width of the progress bar in pixels; the filled sprite's width is this value scaled by
    /// progress over total.
    /// </summary>
    public int progress_Dance = 193;

    public UISprite[] prize_Icon;
    public UILabel[] prize_Count;
    public Transform prize_Button;
    public GameObject prize_GameObjcet;
    public GameObject prize_HaveGetObjcet;

    private Dictionary<int, int> prizeDic;
	void Start () {
        UIEventListener.Get(prize_Button.gameObject).onClick += GetPrizeHandler;
	}

    public void setId(int outId){
        id = outId;
    }

    public int getId(){
        return id;
    }

    /// <summary>
    /// setId must be called first, because both lookups use the stored id.
    /// </summary>
    public void ChangeThisUI() {
        CollectionModel pModel = PlayerSession.getInstance().GetCollectionModelById(id);
        CollectionModel cModel = ConfigContext.GetInstance().GetCollectionModelById(id);
        prizeDic = cModel.getPrizeDic();

        if (icon != null) {
            icon.spriteName = cModel.getIcon();
        }
        if (desc != null) {
            desc.text = cModel.getDesc();
        }
        if (finishCount != null) {
            finishCount.text = cModel.getTotal().ToString() + "个";
        }
        // Fills and shows the prize slots first; a claimed row hides them again below.
        setPrizeStatue();

        if (pModel.IsFinish == 1) {
            progressGameObject.SetActive(false);
            if (pModel.IsGetPrize == 1) {
                finishOrNot.gameObject.SetActive(true);
                finishOrNot.text = "已完成";
                if (prize_GameObjcet != null) {
                    prize_GameObjcet.SetActive(false);
                }
                prize_HaveGetObjcet.SetActive(true);
                prize_Button.gameObject.SetActive(false);
            }
            else {
                finishOrNot.gameObject.SetActive(false);
                prize_Button.gameObject.SetActive(true);
            }
        }
        else {
            // Only the first unfinished entry shows live progress. Every entry after it is
            // labelled not started, whatever its own Progress value is.
            if (id == PlayerSession.getInstance().GetFirstNotFinishCollectionModel().Id) {
                finishOrNot.gameObject.SetActive(false);
                //显示进度条
                progressGameObject.SetActive(true);
                setProgress(pModel,cModel);
            }
            else {
                finishOrNot.gameObject.SetActive(true);
                //不显示进度条
                progressGameObject.SetActive(false);
                finishOrNot.text = "未开始";
            }
            prize_Button.gameObject.SetActive(false);
           
        }

    }

    /// <summary>
    /// Writes the prizes into the slot arrays in dictionary enumeration order, so prize_Icon and
    /// prize_Count need at least as many elements as there are prizes or the index runs past the
    /// end. Slots beyond the prize count keep whatever they held before.
    /// </summary>
    private void setPrizeStatue() {
        if (prize_GameObjcet != null) {
            prize_GameObjcet.SetActive(true);
        }
        prize_HaveGetObjcet.SetActive(false);

        int index = 0;
        foreach (KeyValuePair<int, int> kv in prizeDic) {
            ItemModel itemModel = ConfigContext.GetInstance().GetItemById(kv.Key);
            prize_Icon[index].spriteName = itemModel.getIcon();
            prize_Count[index].text = kv.Value.ToString()+"个";
            index++;
        }
    }

    /// <summary>
    /// The integer arithmetic multiplies before it divides so small fractions are not lost: with
    /// the default 193, progress 3 and total 10 give 579 / 10 = 57 pixels. A zero total with
    /// nonzero progress would throw DivideByZeroException. Zero progress hides the bar instead of
    /// drawing a zero-width sprite.
    /// </summary>
    private void setProgress(CollectionModel pModel,CollectionModel cModel) {

        int progress = pModel.Progress;
        progress_TotalCount.text = cModel.getTotal().ToString();
        if (progress == 0) {
            progress_NowCount.text = "0";
            progress_Sprite.gameObject.SetActive(false); //进度条显示为0

        }
        else if(pModel.IsFinish == 1){
            progress_NowCount.text = cModel.getTotal().ToString();
            progress_Sprite.width = progress_Dance* progress / cModel.getTotal();
            progress_Sprite.gameObject.SetActive(true);
        }
        else {
            progress_NowCount.text = progress.ToString();
            progress_Sprite.width = progress_Dance * progress / cModel.getTotal();
            progress_Sprite.gameObject.SetActive(true);     //设置进度条
        }
    }

    private void GetPrizeHandler(GameObject go) {
        CollectionModel pModel = PlayerSession.getInstance().GetCollectionModelById(id);
        // The flag check stops the prizes being granted twice for the same entry.
        if (pModel.IsGetPrize == 0) {   //还没取过奖

            //加道具       目前只有星星
            foreach (KeyValuePair<int, int> kv in prizeDic) {
                BuyAndRechargeUtil.SaveItem(kv.Key, kv.Value);
                //数数上传
                DataEyeEvent.GetInstance().ItemStatistics(global::ItemStatisticalWayEnum.Get, (global::ItemTypeStaticEnum)kv.Key, string.Empty, kv.Value, 1L, global::VirtualMoneyEnum.Star, global::ItemStatisticalReasonEnum.RedBag);
                DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(global::VirtualGoodsSourceStatisticalTypeEnum.Produce, global::VirtualMoneyReason.RedBag, (global::VirtualMoneyEnum)kv.Key, kv.Value, PlayerSession.getInstance().GetItemModelById(kv.Key).getCount());


            }
            //保存取过奖，isGetPrize=1
            PlayerSession.getInstance().SaveCollectionIsGetPrize(id);

            //UI变化
            if (prize_GameObjcet != null) {
                prize_GameObjcet.SetActive(false);
            }
            prize_HaveGetObjcet.SetActive(true);
            prize_Button.gameObject.SetActive(false);

            finishOrNot.gameObject.SetActive(true);
            finishOrNot.text = "已完成";

            //红点判断
            PlayerSession.getInstance().TipRedBagTimes--;
            // Each claim lowers the shared reminder count by one. When the count reaches zero or
            // below, the red dots on the main menu and on the popup close control are switched
            // off, each only if its instance exists.
            if (PlayerSession.getInstance().TipRedBagTimes <= 0) {
                //关闭红点
                if (MainMenuPanel.main != null) {
                    MainMenuPanel.main.RedBagRedPointOnMainMenu(false);
                }
                if (PopViewCloseControl.GetInstance() != null) {
                    PopViewCloseControl.GetInstance().RedBagRedPoint(false);
                }

            }
        }
    }
}
