/*
 * Drives the hero clothes panel. It shows the name, level stars and unlock or upgrade state for
 * the selected hero's clothes, and rebuilds one icon per clothes item plus a trailing default
 * icon. OnShowHeroInfo and SelectClothes both set the button, condition rows and price rows from
 * the player's and the config's copies of a clothes model. OnShowHeroInfo then refreshes stars and
 * icons through N115_ShowHeroInfo and UpdateClothes. UpdateClothes clears the icon parent and
 * restarts the UpdateModel coroutine, which subscribes each new icon's SetSelectBG to
 * myCloseSelectBg so DoCloseSelectBG can clear every highlight at once. Clicking the main button
 * goes through DoUnlockClothes to an upgrade popup, a gift pack popup or an unlock purchase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// FileName:heroUnlockUI.cs
/// Description: 解锁英雄面板
/// </summary>
public class ChangeClothesPanel : MonoBehaviour
{

    /// <summary>
    /// Main action button. Start wires its click to N115_UnlockClothesHandler, and its label reads
    /// full-level, upgrade or unlock depending on the state shown.
    /// </summary>
    public GameObject n115_unlockButton;
    public GameObject canNotUnlockButton;
    public UILabel n115_unlockLabel;
    public UILabel heroNameLabel;
    /// <summary>
    /// Description rows for coin, diamond and SMS price text, filled from index 0 upward by
    /// UnlockPrice; index 0 also carries the hero-locked message.
    /// </summary>
    public UILabel[] heroUnlockDescLabelList;
    public GameObject unlockCondition;
    public UIGrid myParent;
    public Transform panelParent;
    /// <summary>
    /// Local positions for the icons built by UpdateModel. Entry i goes to the i-th clothes item
    /// and the entry at index Count goes to the trailing default icon, so it needs one more entry
    /// than the hero's clothes list.
    /// </summary>
    public Vector3[] iconLocalPosition;
    public GameObject clothesPrefab;
    public GameObject moRenPrefab;
    /// <summary>
    /// Star objects for the hero level. N115_ShowHeroInfo lights the first Level of them, so the
    /// list must hold at least as many stars as the hero's level.
    /// </summary>
    public List<GameObject> levelStar = new List<GameObject>();
    /// <summary>
    /// Item price rows; UnlockPrice fills only the first one, for the first priced item that is
    /// neither gold coin nor diamond.
    /// </summary>
    public List<ShowUnlockClothesUI> showUnlockUIList = new List<ShowUnlockClothesUI>();
    public int nowChangeClothesId;
    
    public delegate void CloseSelectBg(bool flag);
    /// <summary>
    /// Rebuilt on each UpdateClothes: it is cleared, then given each new icon's SetSelectBG, so
    /// invoking it reaches only the icons of the latest build.
    /// </summary>
    public event CloseSelectBg myCloseSelectBg;

    public delegate void UnlockClothesDelegate();
    /// <summary>
    /// Callback stored by SelectClothes and run by DoUnlockOrUpgradeHandler.
    /// </summary>
    private UnlockClothesDelegate myUnlockClothes = null;
    private int nowClothesId;

    /// <summary>
    /// Set in Awake, so GetInstance returns the most recently awakened panel, or null before any
    /// panel has awakened.
    /// </summary>
    private static ChangeClothesPanel instance = null;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        UIEventListener.Get(n115_unlockButton).onClick += N115_UnlockClothesHandler;
    }

    public static ChangeClothesPanel GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Shows the state of the clothes the selected hero currently wears. Unlocked clothes hide the
    /// condition and label the button full-level or upgrade. Locked clothes show the condition and
    /// either the price (when the hero is unlocked or getIsMoRen is zero) or, for a locked hero,
    /// only the disabled button and a message naming the hero. It ends by refreshing stars and
    /// icons.
    /// </summary>
    public void OnShowHeroInfo()
    {
        unlockCondition.SetActive(true);

        int heroId = PlayerSession.getInstance().selectHeroId;
        HeroModel configHero = ConfigContext.GetInstance().GetHeroByID(heroId);
        HeroModel playerHero = PlayerSession.getInstance().GetHeroModelById(heroId);

        // Both copies are read: the player copy holds IsUnLock, while the config copy holds the
        // name, the price and the getIsMoRen flag.
        ClothesModel playerClothes = PlayerSession.getInstance().GetClothesModelById(playerHero.NowSelectClothesId);
        ClothesModel configClothes = ConfigContext.GetInstance().GetClothesModelById(playerHero.NowSelectClothesId);
        //如果服装已解锁
        if (playerClothes.IsUnLock == 1)
        {

            unlockCondition.gameObject.SetActive(false);
            canNotUnlockButton.SetActive(false);
            n115_unlockButton.SetActive(true);
            // Full level needs the hero level and all four skill levels at their caps; any one
            // below its cap gives the upgrade label.
            if (CheckIsFullHeroLevelAndSkillLv(playerHero))
            {
                n115_unlockLabel.text = "满级";
            }
            else
            {
                n115_unlockLabel.text = "升级";
            }
        }
        //如果服装未解锁
        else
        {
            unlockCondition.gameObject.SetActive(true);
            //如果不是男一号
            if (configClothes.getIsMoRen() != 0)
            {
                //如果英雄已解锁
                if (playerHero.IsUnLock == 1)
                {
                    canNotUnlockButton.SetActive(false);
                    n115_unlockButton.SetActive(true);
                    UnlockPrice(configClothes);

                }
                //如果英雄未解锁
                else
                {
                    //隐藏UnlockUI
                    for (int i = 0; i < showUnlockUIList.Count; i++)
                    {
                        showUnlockUIList[i].gameObject.SetActive(false);
                    }
                    //隐藏UILabel
                    for (int j = 0; j < heroUnlockDescLabelList.Length; j++)
                    {
                        heroUnlockDescLabelList[j].gameObject.SetActive(false);
                    }
                    canNotUnlockButton.SetActive(true);
                    n115_unlockButton.SetActive(false);
                    heroUnlockDescLabelList[0].text = "请先解锁 " + configHero.getShowName();
                    heroUnlockDescLabelList[0].gameObject.SetActive(true);
                    // The grid is repositioned after rows change visibility so the remaining
                    // visible rows close up.
                    myParent.Reposition();
                }
            }
            //如果是男一号
            else
            {
                canNotUnlockButton.SetActive(false);
                n115_unlockButton.SetActive(true);
                UnlockPrice(configClothes);
            }
            // Set for every locked case, including the hero-locked one, where this button is
            // hidden.
            n115_unlockLabel.text = "解锁";
        }
        // Runs last, so stars and icons refresh after the button state is set.
        N115_ShowHeroInfo(configHero, playerHero, configClothes);

    }


    /// <summary>
    /// 显示Hero的信息
    /// </summary>
    public void N115_ShowHeroInfo(HeroModel cModel, HeroModel pModel, ClothesModel configClothesModel)
    {
        //设置名字
        heroNameLabel.text = configClothesModel.getShowName();
        //初始化等级star
        for (int i = 0; i < levelStar.Count; i++)
        {
            // Every star is switched off first so a lower level than the previously shown hero
            // does not keep extra stars lit.
            levelStar[i].SetActive(false);
        }
        // 设置等级
        if (pModel.IsUnLock != 0)
        {
            // Stars are lit only for an unlocked hero; a level of 3 lights levelStar[0] to
            // levelStar[2].
            for (int i = 0; i < pModel.Level; i++)
            {
                levelStar[i].SetActive(true);
            }
        }
        // Goes through the static instance, which is this panel only when it is the one last
        // awakened.
        GetInstance().UpdateClothes();
    }


    /// <summary>
    /// True only when Level equals FullLv and MagentLv, ShieldLv, PaperAirPlaneLv and
    /// ScoreAdditionLv each equal SkillFullLv from the player session.
    /// </summary>
    private bool CheckIsFullHeroLevelAndSkillLv(HeroModel model)
    {
        if (model.Level == PlayerSession.getInstance().FullLv
            && model.MagentLv == PlayerSession.getInstance().SkillFullLv
            && model.ShieldLv == PlayerSession.getInstance().SkillFullLv
            && model.PaperAirPlaneLv == PlayerSession.getInstance().SkillFullLv
            && model.ScoreAdditionLv == PlayerSession.getInstance().SkillFullLv)
        {
            return true;
        }
        return false;
    }

    public void DoCloseSelectBG()
    {
        // Passes false to every SetSelectBG subscribed by the latest UpdateModel run, switching
        // the highlight off on each icon of that build.
        myCloseSelectBg(false);
    }

    public void UpdateClothes()
    {
        // The old icons are destroyed next, so their handlers are dropped here before the new
        // icons subscribe.
        myCloseSelectBg = null;
        GameObjectUtil.DestroyChildren(panelParent);
        // Started by name so a refresh can stop the one still building the old icons.
        StopCoroutine("UpdateModel");
        StartCoroutine("UpdateModel");
    }

    /// <summary>
    /// Waits one frame first, because Destroy takes effect at the end of the frame. It then builds
    /// one icon per configured clothes id, yielding a frame after each, and finally adds the
    /// default icon.
    /// </summary>
    IEnumerator UpdateModel()
    {
        yield return null;
        HeroModel cModel = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
        HeroModel pModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        // The order of this list sets the icon order and which iconLocalPosition entry each icon
        // takes.
        List<int> heroClothesIdList = cModel.getClothesList();

        for (int i = 0; i < heroClothesIdList.Count; i++)
        {
            //创建预制体
            GameObject go = CreatePrefab(clothesPrefab);
            if (go != null)
            {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = iconLocalPosition[i];
                go.SetActive(true);
                //更新预制体
                ClothesModel clothes = PlayerSession.getInstance().GetClothesModelById(heroClothesIdList[i]);
                go.GetComponent<ClothesIconUI>().UpdateUI(heroClothesIdList[i]);
                //如果未解锁
                if (clothes.IsUnLock == 0)
                {
                    go.GetComponent<ClothesIconUI>().ChangeTeXiao(true);
                }
                else
                {
                    go.GetComponent<ClothesIconUI>().ChangeTeXiao(false);
                }
                // Only the icon matching the hero's NowSelectClothesId starts with its selection
                // background on.
                if (pModel.NowSelectClothesId == clothes.Id)
                {
                    go.GetComponent<ClothesIconUI>().SetSelectBG(true);
                }
                else
                {
                    go.GetComponent<ClothesIconUI>().SetSelectBG(false);
                }
                // Subscribed so that DoCloseSelectBG can later switch this icon's highlight off
                // together with the others.
                myCloseSelectBg += go.GetComponent<ClothesIconUI>().SetSelectBG;
                yield return null;
            }
        }
        //最后的默认图标
        GameObject moRen = CreatePrefab(moRenPrefab);
        moRen.transform.parent = panelParent;
        moRen.transform.localScale = Vector3.one;
        // The index equals the clothes count, which places the default icon after the last clothes
        // icon; with 3 clothes it uses iconLocalPosition[3].
        moRen.transform.localPosition = iconLocalPosition[heroClothesIdList.Count];
        moRen.SetActive(true);

        yield return null;
    }

    GameObject CreatePrefab(GameObject prefab)
    {
        return Instantiate(prefab);
    }

    /// <summary>
    /// Shows the state for a clothes id chosen from an icon. It uses the same branches as
    /// OnShowHeroInfo, but for clothesId rather than the worn clothes, and stores fuction for
    /// DoUnlockOrUpgradeHandler. Stars and icons are not refreshed here.
    /// </summary>
    public void SelectClothes(int clothesId, UnlockClothesDelegate fuction)
    {
        myUnlockClothes = fuction;
        nowClothesId = clothesId;
        HeroModel pModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);

        //玩家服饰模型
        ClothesModel pModelClothes = PlayerSession.getInstance().GetClothesModelById(clothesId);
        //配置服饰模型
        ClothesModel cModelClothes = ConfigContext.GetInstance().GetClothesModelById(clothesId);

        // The name label takes the clothes name, not the hero name.
        heroNameLabel.text = cModelClothes.getShowName();
            
        //如果服装已解锁
        if (pModelClothes.IsUnLock == 1)
        {

            unlockCondition.gameObject.SetActive(false);
            canNotUnlockButton.SetActive(false);
            n115_unlockButton.SetActive(true);
            //如果升满级
            if (CheckIsFullHeroLevelAndSkillLv(pModel))
            {
                n115_unlockLabel.text = "满级";
            }
            else
            {
                n115_unlockLabel.text = "升级";
            }
        }
        //如果服装未解锁
        else
        {
            unlockCondition.gameObject.SetActive(true);
            HeroModel configHero = ConfigContext.GetInstance().GetHeroByID(PlayerSession.getInstance().selectHeroId);
            //如果不是男一号
            if (cModelClothes.getIsMoRen() != 0)
            {
                //如果英雄已解锁
                if (pModel.IsUnLock == 1)
                {
                    canNotUnlockButton.SetActive(false);
                    n115_unlockButton.SetActive(true);
                    UnlockPrice(cModelClothes);

                }
                //如果英雄未解锁
                else
                {
                    //隐藏UnlockUI
                    for (int i = 0; i < showUnlockUIList.Count; i++)
                    {
                        showUnlockUIList[i].gameObject.SetActive(false);
                    }
                    //隐藏UILabel
                    for (int j = 0; j < heroUnlockDescLabelList.Length; j++)
                    {
                        heroUnlockDescLabelList[j].gameObject.SetActive(false);
                    }
                    canNotUnlockButton.SetActive(true);
                    n115_unlockButton.SetActive(false);
                    heroUnlockDescLabelList[0].text = "请先解锁 " + configHero.getShowName();
                    heroUnlockDescLabelList[0].gameObject.SetActive(true);
                    myParent.Reposition();
                }
            }
            //如果是男一号
            else
            {
                canNotUnlockButton.SetActive(false);
                n115_unlockButton.SetActive(true);
                UnlockPrice(cModelClothes);
            }
            n115_unlockLabel.text = "解锁";
        }

    }


    /// <summary>
    /// 这里规定只能有一个道具和一个短代码，如果需要多个道具和多个短代码就需要重新制作解锁的预制体
    /// </summary>
    /// <param name="configClothes"></param>
    private void UnlockPrice(ClothesModel configClothes)
    {
        // Every price row and description is hidden first; only the rows filled below are shown
        // again.
        for (int i = 0; i < showUnlockUIList.Count; i++)
        {
            showUnlockUIList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < heroUnlockDescLabelList.Length; i++)
        {
            heroUnlockDescLabelList[i].gameObject.SetActive(false);
        }

        //解锁价格字典
        Dictionary<int, int> unlockPrice = configClothes.getUnlockCostDic();
        //循环计数，道具对应的Icon
        int unlockLabelIndex = 0;
        int unlockDescIndex = 0;
        //首先判断价格字典内是否有空值 价格字典非空 并且不为都是短代码
        if(unlockPrice != null && unlockPrice.Count != 0 && configClothes.getUnLockSMSId() != 2)
        {
            // Runs only when the price dictionary has entries and getUnLockSMSId is not 2. Each
            // gold coin or diamond entry fills the next description row with the same price text.
            // The first other item fills showUnlockUIList[0] with its icon, the required amount
            // and the player's count, then ends the loop. Entries enumerated after that item are
            // not visited, so a coin entry coming later adds no text.
            foreach (KeyValuePair<int, int> item in unlockPrice)
            {
                //如果解锁需要金币或钻石
                if(item.Key == PlayerSession.getInstance().GoldCoinItemId || item.Key == PlayerSession.getInstance().DiamondItemId)
                {
                    heroUnlockDescLabelList[unlockDescIndex].text = configClothes.getUnlockPriceDesc();
                    heroUnlockDescLabelList[unlockDescIndex].gameObject.SetActive(true);
                    unlockDescIndex++;
                }
                else
                {
                    showUnlockUIList[unlockLabelIndex].gameObject.SetActive(true);
                    ItemModel configItem = ConfigContext.GetInstance().GetItemById(item.Key);
                    ItemModel playerItem = PlayerSession.getInstance().GetItemModelById(item.Key);
                    showUnlockUIList[unlockLabelIndex].icon.spriteName = configItem.getIcon();
                    showUnlockUIList[unlockLabelIndex].unlockTotallabel.text = item.Value.ToString();
                    showUnlockUIList[unlockLabelIndex].unlockLabel.text = playerItem.getCount().ToString();
                    break;
                }
            }
        }

        // Any nonzero SMS id adds one more description row after those written by the loop; with
        // SMS id 2 the loop was skipped, so this goes to row 0.
        if (configClothes.getUnLockSMSId() != 0)
        {
            heroUnlockDescLabelList[unlockDescIndex].text = configClothes.getUnlockPriceDesc();
            heroUnlockDescLabelList[unlockDescIndex].gameObject.SetActive(true);
            unlockDescIndex++;
        }
        // Repositions once after all rows are set, so only visible rows take space.
        myParent.Reposition();
    }

    /// <summary>
    /// Plays the button sound, then runs the callback stored by the last SelectClothes call; when
    /// none is stored, only the sound plays.
    /// </summary>
    void DoUnlockOrUpgradeHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        if (myUnlockClothes != null)
        {
            myUnlockClothes();
        }
    }


    public void N115_UnlockClothesHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        DoUnlockClothes();
    }

    /// <summary>
    /// Acts on the clothes the hero currently wears. Unlocked clothes open the upgrade popup, first
    /// marking the activity guide finished if it was not. The two clothes ids named in MyParameter
    /// open their gift pack popups. Any other locked clothes go to
    /// BuyAndRechargeUtil.UnlockClothes, with this method passed as the final argument.
    /// </summary>
    private void DoUnlockClothes()
    {
        HeroModel pModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        ClothesModel pClothes = PlayerSession.getInstance().GetClothesModelById(pModel.NowSelectClothesId);

        //如果已解锁，就升级英雄
        if (pClothes.IsUnLock == 1)
        {
            //引导跳升级
            if (PlayerSession.getInstance().PlayerInfo.IsFinishActivityGuide == 0)
            {
                PlayerSession.getInstance().SaveFinishActivityGuide();
                MainMenuGuide.GetInstance().ResetActivity();
            }
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Update);
        }
        else if (pModel.NowSelectClothesId == MyParameter.myyMoRenClothesId)
        {
            PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.MYYDaLiBao);
        }
        else if (pModel.NowSelectClothesId == MyParameter.xyyCunJieClothesId)
        {
            PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XYYNewYearClothes);
        }
        else
        {
            //否则解锁服装
            BuyAndRechargeUtil.UnlockClothes(pModel.NowSelectClothesId, null,DoUnlockClothes);
        }
    }

}
