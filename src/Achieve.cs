/*
 * Shows one achievement row and pays out its prize. ChangeUIInfo fills the row from two sources.
 * The config AchieveModel supplies the icon, name, target and prize, and the player's AchieveModel
 * from PlayerSession supplies IsFinish, alongside the stored progress for the achievement type.
 * Clicking the get button credits the prize, records the id through SaveAchieveModelIsGet and
 * refills this same row with the config's next id. A single row therefore steps through a chain
 * until an id of 0 hides it.
 */
using UnityEngine;

public class Achieve : MonoBehaviour {

    public Transform getButton; //领取按钮
    public UISprite iconSprite; //当前成就的图片
    public UILabel desLabel; //成就描述
    public UILabel progressLabel;  //当前进度数值
    public UISprite progressSprite; //进度条
    public UILabel totalLabel; //总进度数值
    public UILabel achieveNameLabel; //成就名字
    public UISprite prizeIconSprite; //奖励道具图片
    public UILabel prizeNumLabel;  //奖励道具个数
    public UISprite blackBorad; //是否完成成就背景板
    /// <summary>
    /// Id shared by config and session lookups; set by ChangeUIInfo and read again when the prize
    /// is claimed.
    /// </summary>
    private int id;//成就id

    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    void Start () {

       // Start runs once per component, so the button gets a single click handler however often
       // the row is refilled.
       UIEventListener.Get(getButton.gameObject).onClick += GetAchievePrizeHandler;

    }

    //显示对应成就的信息包含领取按钮更新
    private void GetAchievePrizeHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        AchieveModel pModel = ConfigContext.GetInstance().GetAchieveById(id);
        // The prize is an item id and a count split on GameConfig.COMMA; for example, parts 3 and
        // 50 save 50 of item 3.
        string[] prizes = pModel.getPrize().Split(GameConfig.COMMA);
        int itemShowId = int.Parse(prizes[0]);
        int itemNum = int.Parse(prizes[1]);
        BuyAndRechargeUtil.SaveItem(itemShowId, itemNum);
        PlayerSession.getInstance().SaveAchieveModelIsGet(id);

        // The row is reused for the next achievement rather than rebuilt; the claimed one is not
        // shown again here.
        ChangeUIInfo(pModel.getNextId());
        AlertTextModel alertText = ConfigContext.GetInstance().GetAlertTextById((int)AlertTextIdEnum.GetPrizeSuccess);
        Alert.ShowSingle(alertText.getText(), alertText.getTime());
    }
    public void ChangeUIInfo(int nextId)
    {
        Id = nextId;
        // Id 0 ends the chain: the row hides itself and the UI is notified so the grid can close
        // the gap.
        if(nextId == 0)
        {
            this.gameObject.SetActive(false);
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnReSetAchieveGrid, null);
            return;
        }
        AchieveModel model = PlayerSession.getInstance().GetAchieveModelById(nextId);
        AchieveModel pModel = ConfigContext.GetInstance().GetAchieveById(nextId);
        
        SetIcon(pModel.getAchieveIcon());
        SetAchieceName(pModel.getShowName());

        SetTotal(pModel.getParameter().ToString());
        SetDescription(pModel.getShowDesc());

        string[] prizes = pModel.getPrize().Split(GameConfig.COMMA);
        int itemShowId = int.Parse(prizes[0]);
        string itemNum = prizes[1];
        ItemModel pModelItem = ConfigContext.GetInstance().GetItemById(itemShowId);
        SetPrizeIcon(pModelItem.getIcon());
        SetPrizeNum(itemNum.ToString());
        // Stored progress is looked up per achievement type, not per achievement id.
        int oldProgress = PlayerSession.getInstance().GetAchieveOldProgress(pModel.getAchieveType());
        // A finished achievement shows its target as progress and hides the black board. The bar
        // is hidden when stored progress is 0; otherwise its active state is left unchanged.
        if (model.IsFinish == 1)
        {

            SetProgress(pModel.getParameter().ToString());
            SetBlackBoard(false);
            if(oldProgress == 0)
            {
                progressSprite.gameObject.SetActive(false);
            }
            
        }
        else
        {
            //没有完成
            SetProgress(oldProgress.ToString());
            if (oldProgress == 0)
            {
                progressSprite.gameObject.SetActive(false);

            }
            else
            {
                // Bar width is a 0 to 100 share of the target using integer division: progress 30
                // of target 60 gives 100*30/60 = 50, and 7 of 60 gives 11.
                progressSprite.width = 100 * oldProgress / pModel.getParameter();
                progressSprite.gameObject.SetActive(true);
            }
            SetBlackBoard(true);
            

        }
    }

    public void SetBlackBoard(bool flag)
    {
        blackBorad.gameObject.SetActive(flag);
    }
    public void SetPrizeIcon(string prizeIcon)
    {
        prizeIconSprite.spriteName = prizeIcon;
    }
    public void SetPrizeNum(string prizeNum)
    {
        prizeNumLabel.text = prizeNum;
    }
    public void SetIcon(string icon)
    {
        iconSprite.spriteName = icon;
    }
    public void SetAchieceName(string achieveName)
    {
        achieveNameLabel.text = achieveName;
    }
    public void SetTotal(string total)
    {
        totalLabel.text = total;
    }
    public void SetProgress(string progress)
    {
        progressLabel.text = progress;
    }
    public void SetDescription(string description)
    {
        desLabel.text = description;
    }
}
