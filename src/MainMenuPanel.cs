/*
 * Runs the game's main menu panel. Start binds every menu button to a handler, fills the wealth,
 * title and name labels and the gift buttons from PlayerSession, and then lays out hero icons in
 * six slots with the chosen hero enlarged in the centre. Most handlers play the UI click sound and
 * then open a view in one of two ways: a PopViewCloseControl pop view, often on a set ButtonSelect
 * tab, or a PanelController popup. Such a popup is placed by adding anchor and button local
 * positions and is often followed by a NotifyUtil message. The chosen hero flows from
 * PlayerSession into heroIndex at start, through the select handlers and ChangeHeroIcon while the
 * menu is open, and back into CurrentHeroIndex when a game starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class MainMenuPanel : GameBasePanel
{
    /// <summary>
    /// Set to this instance in Awake so other code can reach the panel without a reference; a
    /// second panel waking later replaces it.
    /// </summary>
    public static MainMenuPanel main;
    public GameObject n115_superMaketButton;
    public GameObject n115_dutyButton;
    public GameObject n115_challengeButtonActivityLevel;
    public GameObject n115_rankButton;
    public GameObject n115_rechargeButton;
    public GameObject n115_playerInfoButton;
    public GameObject n115_redevenploesButton;
    /// <summary>
    /// Tab selectors of pop views. Handlers call ChangeButton after ShowPop so the view opens on a
    /// given tab; for example, the rank pop opens on tab 0 and the red envelope pop opens on tab 1
    /// of the same view.
    /// </summary>
    public ButtonSelect rankAndRedenvelopesButtonSelect;
    public ButtonSelect superMaketButtonSelect;
    public ButtonSelect challengeButtonSelect;

    public UISprite n115_playerTitleSprite;
    public UILabel n115_playerNickNameLabel;
    public UILabel n115_playerRedBagNumLabel;
    public GameObject n115_xinShouLiBaoButton;
    public GameObject n115_cunZhangZhuFuButton;
    public UILabel n115_cunZhangZhuFuName;
    public GameObject n115_xyyClothesButton;
    public GameObject n115_activeButton;
    public GameObject n115_360LoginButton;
    public GameObject n115_BeiJing;
    public GameObject n204_TeShuYouHuiButton;


    public Transform toolsMenu;
    public Transform awardMenu;
    public Transform goldCoinMenu;
    public Transform diamodnMenu;
    public Transform upgardeMenu;
    public Transform upgardeMenu2;
    public Transform upgardeMenu3;
    public Transform upgardeMenu4;
    public UILabel UpgradeText;
    public Transform HelpAndNoticeMenu;
    public Transform StartGameHandlerMenu;
    public Transform picGrid;
    public Transform activityButton;
    public Transform dutyButton;
    public Transform luckDrawButton;
    public Transform bargainGiftButton;
    public Transform playHeroVoice;
    public Transform rankListMenu;
    public Transform playerInfoMenu;
    public Transform selectRoleParent;
    public GameObject selectRolePrefab;
    public UILabel goldCoinLabel;
    public UILabel diamondLabel;
    public UILabel playerLevelLabel;
    public UILabel playerTitleLabel;
    public GameObject upgradeOneSkill;
    public GameObject upgradeTwoSkill;
    public GameObject unLockOneSkill;
    public GameObject unLockTwoSkill;
    public UILabel myTopScoreLabel;
    public Transform picViewPanel;
    public Transform leftBottomAnchor;
    public Transform rightBottomAnchor;
    public Transform leftTopAnchor;
    public Transform rightTopAnchor;
    public Transform centerAnchor;
    public Transform diamand;
    public Transform goldCoin;
    public Transform board;
    /// <summary>
    /// Id of the hero the upgrade and unlock handlers act on. OnShowHeroInfo and NowHeroFingerDown
    /// copy it from PlayerSession.selectHeroId; until one of them runs it keeps the default 0.
    /// </summary>
    private int nowHeroId;
    public MainMenuGuide mainMenuGuide;



    /// <summary>
    /// Six local positions indexed by slot. Slot 0 at (0,250) is the raised centre for the selected
    /// hero. Slots 1 to 3 run right at x 120, 240 and 500, and slots 5 and 4 run left at x -120 and
    /// -240, so the layout code puts following heroes to the right and earlier ones to the left.
    /// </summary>
    List<Vector3> heroPositionList = new List<Vector3>();
    /// <summary>
    /// Scale of the selected hero icon; every other arranged icon is set to scale 1.
    /// </summary>
    private float zoomRatio = 2;
    /// <summary>
    /// The icon enlarged at the end of OnInitHeroIcon: the first picGrid child counted at or after
    /// heroIndex.
    /// </summary>
    private Transform currentHero;

    /// <summary>
    /// The icon grown by RoleSelectScaleToBig; ChangeHeroIcon sets it just before starting that
    /// coroutine.
    /// </summary>
    private Transform nowObject;

    private Transform oldSelectRole;

    /// <summary>
    /// Index last chosen through the select handlers or PreviousHeroSelect/NextHeroSelect. It
    /// starts at -1 and Start does not set it, so the first click on any icon, even the enlarged
    /// one, runs the change.
    /// </summary>
    private int currentSelectRole = -1;

    /// <summary>
    /// Slot-order index of the hero to centre when the menu opens; Start picks it either from
    /// CurrentHeroIndex or from the first locked hero.
    /// </summary>
    private int heroIndex;

    /// <summary>
    /// Overlay offering unlock or start. ShowUnClockOrStart shows it together with
    /// guideBlackBackSprite, and CloseButtonHandler or UnClockButtonHandler hide both again.
    /// </summary>
    public GameObject unClockorStart;
    public Transform unClockButton;
    public Transform startButton;
    public GameObject guideBlackBackSprite;
    

    public Transform closeButton;
    public GameObject quitPanel;
    public GameObject sureQuitButton;
    public GameObject consoleQuitButton;
    public Transform moreGame;
    public Transform challengeButton;
    /// <summary>
    /// Red badge markers. Start only switches them on when its checks pass, while the public
    /// setters at the end switch them either way.
    /// </summary>
    public GameObject luckDrawRedPoint;
    public GameObject everydayDutyRedPoint;
    public GameObject redBageRedPoint;
    public GameObject alertNameRedPoint;

    /// <summary>
    /// Awake runs before any Start, so main is already set when other objects' Start methods look
    /// for this panel.
    /// </summary>
    void Awake()
    {
        main = this;
        moreGame.gameObject.SetActive(false);
        n115_360LoginButton.SetActive(false);
        
    }

    void Start()
    {
        UIEventListener.Get(n115_superMaketButton).onClick += N115_ShowSuperMaketHandler;
        UIEventListener.Get(n115_dutyButton).onClick += N115_DutyButtonHandler;
        UIEventListener.Get(n115_challengeButtonActivityLevel).onClick += N115_ChallengeActivityLevelButtonHandler;
        UIEventListener.Get(n115_rankButton).onClick += N115_RankButtonHandler;
        UIEventListener.Get(n115_rechargeButton).onClick += N115_RechargeButtonHandler;
        UIEventListener.Get(n115_playerInfoButton).onClick += N115_PlayerInfoButtonHandler;
        UIEventListener.Get(n115_xinShouLiBaoButton).onClick += N115_ShowXinShouLiBaoHandler;
        UIEventListener.Get(n115_cunZhangZhuFuButton).onClick += N115_ShowCunZhangLiBaoHandler;
        UIEventListener.Get(n115_xyyClothesButton).onClick += N115_ShowXyyClothesLiBaoHandler;
        UIEventListener.Get(n115_360LoginButton).onClick += N115_360LoginPrizeHandler;
        UIEventListener.Get(n204_TeShuYouHuiButton).onClick += N204_TeShuYouHuiHandler;
        UIEventListener.Get(n115_redevenploesButton).onClick += N115_RedevenploesButtonHandler;
        // Runs before the automatic TeShuYouHui pop check below. That check can only move
        // IsTeShuYouHuiLiBaoBuyTimes from 0 to 1, which keeps the same button layout.
        ShowTeShuYouHuiIcon();
        n115_BeiJing.SetActive(false);
        UIEventListener.Get(n115_activeButton).onClick += N115_ActivityHandler;
        n115_activeButton.SetActive(true);

        // The layout code indexes these slots with k from 0 to 5 and wraps after 5, so the list
        // must hold exactly six entries in this order.
        heroPositionList.Clear();
        heroPositionList.Add(new Vector3(0, 250, 0));
        heroPositionList.Add(new Vector3(120, 230, 0));
        heroPositionList.Add(new Vector3(240, 230, 0));
        heroPositionList.Add(new Vector3(500, 230, 0));
        heroPositionList.Add(new Vector3(-240, 230, 0));
        heroPositionList.Add(new Vector3(-120, 230, 0));

        UIEventListener.Get(toolsMenu.gameObject).onClick += OpenToolsPopupHandler;
        UIEventListener.Get(StartGameHandlerMenu.gameObject).onClick += StartGameHandler;
        UIEventListener.Get(sureQuitButton.gameObject).onClick += SureQuitButtonHandler;
        UIEventListener.Get(consoleQuitButton.gameObject).onClick += ConsoleQuitButtonHandler;
        UIEventListener.Get(closeButton.gameObject).onClick += CloseButtonHandler;
        // bargainGiftButton opens the award popup, while awardMenu below opens the challenge
        // popup.
        UIEventListener.Get(bargainGiftButton.gameObject).onClick += OpenAwardPopupHandler;
        // All four upgrade entries share one handler. That handler decides by nowHeroId, not by
        // the clicked button, and always places the popup from upgardeMenu's position.
        UIEventListener.Get(upgardeMenu.gameObject).onClick += OpenUpgardePopupHandler;
        UIEventListener.Get(upgardeMenu2.gameObject).onClick += OpenUpgardePopupHandler;
        UIEventListener.Get(upgardeMenu3.gameObject).onClick += OpenUpgardePopupHandler;
        UIEventListener.Get(upgardeMenu4.gameObject).onClick += OpenUpgardePopupHandler;
        UIEventListener.Get(activityButton.gameObject).onClick += OpenActivityPopupHandler;
        UIEventListener.Get(dutyButton.gameObject).onClick += OpenDutyPopupHandler;
        UIEventListener.Get(luckDrawButton.gameObject).onClick += OpenLuckDrawPopupHandler;
        UIEventListener.Get(awardMenu.gameObject).onClick += ChallengeHandler;
        UIEventListener.Get(HelpAndNoticeMenu.gameObject).onClick += OpenHelpAndNoticePopupHandler;
        // Gold and diamond entries share one handler, which takes the goldCoin container's
        // position as its base for both.
        UIEventListener.Get(goldCoinMenu.gameObject).onClick += OpenRechargeMenuHandler;
        UIEventListener.Get(diamodnMenu.gameObject).onClick += OpenRechargeMenuHandler;
        UIEventListener.Get(playHeroVoice.gameObject).onClick += ClickHeroPlayVoiceHandler;
        // The rank list, player info and challenge entries all open the same rank list popup
        // through OpenRankListMenuHandler.
        UIEventListener.Get(rankListMenu.gameObject).onClick += OpenRankListMenuHandler;
        UIEventListener.Get(playerInfoMenu.gameObject).onClick += OpenRankListMenuHandler;
        UIEventListener.Get(moreGame.gameObject).onClick += MoreGameHandler;
        UIEventListener.Get(challengeButton.gameObject).onClick += OpenRankListMenuHandler;
        
        // Labels and gift buttons are filled before the hero layout, so they are in place even if
        // the layout below throws.
        OnShowTotalWealth();
        OnShowPlayerLever();
        UpdateGiftButton();
        // Every sixth game (PlayGameTimes 6, 12, 18 and so on), the menu centres the first
        // still-locked hero, checked in the order xxx, lyy, myy, xhh, fyy, xyy; the zero check
        // keeps a count of 0 on the saved index. Example: with PlayGameTimes 12, xxx unlocked and
        // lyy locked, heroIndex becomes 2. If every hero is unlocked, or on other counts,
        // CurrentHeroIndex is used.
        if (PlayerSession.getInstance().PlayGameTimes % 6 == 0 && PlayerSession.getInstance().PlayGameTimes != 0)
        {
            HeroModel heroModel1005 = PlayerSession.getInstance().GetHeroModelById(MyParameter.xxxHeroId);
            // The slot numbers chosen in this chain match the id-to-index mapping that
            // StartGameHandler writes into CurrentHeroIndex: xyy 0, myy 1, lyy 2, xxx 3, xhh 4,
            // fyy 5.
            if (heroModel1005.IsUnLock == 0)
            {
                heroIndex = 3;
            }
            else
            {
                HeroModel heroModel1003 = PlayerSession.getInstance().GetHeroModelById(MyParameter.lyyHeroId);
                if (heroModel1003.IsUnLock == 0)
                {
                    heroIndex = 2;
                }
                else
                {
                    HeroModel heroModel1002 = PlayerSession.getInstance().GetHeroModelById(MyParameter.myyHeroId);
                    if (heroModel1002.IsUnLock == 0)
                    {
                        heroIndex = 1;
                        Debug.Log("myy");
                    }
                    else
                    {
                        HeroModel heroModel1004 = PlayerSession.getInstance().GetHeroModelById(MyParameter.xhhHeroId);
                        if (heroModel1004.IsUnLock == 0)
                        {
                            heroIndex = 4;
                            Debug.Log("xhh");
                        }
                        else
                        {
                            HeroModel heroModel1006 = PlayerSession.getInstance().GetHeroModelById(MyParameter.fyyHeroId);
                            if (heroModel1006.IsUnLock == 0)
                            {
                                heroIndex = 5;
                                Debug.Log("fyy");
                            }
                            else
                            {
                                HeroModel heroModel1001 = PlayerSession.getInstance().GetHeroModelById(MyParameter.xyyHeroId);
                                if (heroModel1001.IsUnLock == 0)
                                {
                                    heroIndex = 0;
                                    Debug.Log("xyy");
                                }
                                else
                                {
                                    heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
                                }
                            }
                        }
                    }

                }
            }

        }
        else
        {
            heroIndex = PlayerSession.getInstance().CurrentHeroIndex;
        }

        
        // Needs heroIndex set first; it uses heroIndex for icon scale and to pick the picGrid
        // child that takes the centre slot.
        OnInitHeroIcon();
        // Coming back from a game with the guide unfinished resumes the menu guide.
        if (PlayerSession.getInstance().IsFromGamePlayToMainMenu && PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 0)
        {
            MainMenuGuide.GetInstance().ShowMenuGuide();
        }
        // The buy-times value is saved as 1 before the pop is shown, so when this check runs again
        // the value is no longer 0 unless something resets it, and the automatic pop is skipped.
        if (PlayerSession.getInstance().IsFromGamePlayToMainMenu && PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 1 && PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes ==0)
        {
            PlayerSession.getInstance().SaveTeShuYouHuiLiBaoBuyTimes(1);
           PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.TeShuYouHuiLiBao);
        }


        // The luck draw badge lights only while IsFinishFreeLuckDrawEveryDay is below
        // TipLuckDrawTimes and the gold count strictly exceeds luckDrawPrice; a balance equal to
        // the price does not light it.
        if (PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay < PlayerSession.getInstance().TipLuckDrawTimes && PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId).getCount() > MyParameter.luckDrawPrice)
        {
            LuckDrawRedPointOnMainMenu(true);
        }

        // TipEverydayDutyTimes is recounted first so the badge check below uses the current quest
        // list.
        DontGetAwardTimes();
        if (PlayerSession.getInstance().TipEverydayDutyTimes > 0)
        {
            EverydayDutyRedPointOnMainMenu(true);
        }

        // The rename badge lights while ResetNickNameTimes is below 1.
        if (PlayerSession.getInstance().PlayerInfo.ResetNickNameTimes<1)
        {
            AlertNameRedPointOnMainMenu(true);
        }
    }

    /// <summary>
    /// Exactly one of the two buttons is active: TeShuYouHui while IsTeShuYouHuiLiBaoBuyTimes is
    /// under 5, the red envelope button from 5 upward.
    /// </summary>
    public void ShowTeShuYouHuiIcon()
    {
        if (PlayerSession.getInstance().PlayerInfo.IsTeShuYouHuiLiBaoBuyTimes < 5)
        {
            n204_TeShuYouHuiButton.SetActive(true);
            n115_redevenploesButton.SetActive(false);
        }
        else
        {
            n204_TeShuYouHuiButton.SetActive(false);
            n115_redevenploesButton.SetActive(true);
        }
    }
    /// <summary>
    /// While the luck draw guide step is open, a click on the market counts as finishing it. Both
    /// that step and the whole guide are saved as done, and MainMenuGuide.ResetLuckDraw runs before
    /// the market opens on tab 1.
    /// </summary>
    public void N115_ShowSuperMaketHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        if (PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide == 0)
        {
            PlayerSession.getInstance().SaveFinishLuckDrawGuide();
            PlayerSession.getInstance().SaveFinishGuide();
            MainMenuGuide.GetInstance().ResetLuckDraw();
        }
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.SuperMaket);
        superMaketButtonSelect.ChangeButton(1);
        DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.SuperMaketButton);
    }

    /// <summary>
    /// Opens the Challenge pop view on tab 0 and records the click under DutyButton.
    /// </summary>
    public void N115_DutyButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Challenge);
        challengeButtonSelect.ChangeButton(0);
        DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.DutyButton);
    }

    public void N115_ChallengeActivityLevelButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ActivityLevel);
        DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.ChallengeButton);
    }

    public void N115_RankButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.RankAndRedenvelops);
        rankAndRedenvelopesButtonSelect.ChangeButton(0);
        DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.RankButton);
    }

    public void N115_UnClockButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.UnClockRole);
    }

    public void N115_UpdateButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Update);
    }

    /// <summary>
    /// Opens the same SuperMaket pop as the market button, but on tab 2 and with no analytics
    /// event.
    /// </summary>
    public void N115_RechargeButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.SuperMaket);
        superMaketButtonSelect.ChangeButton(2);
    }

    public void N115_PlayerInfoButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.PlayerInfo);
    }

    /// <summary>
    /// Shares the rank pop view with the rank button but opens it on tab 1.
    /// </summary>
    public void N115_RedevenploesButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.RankAndRedenvelops);
        rankAndRedenvelopesButtonSelect.ChangeButton(1);

    }
    public void N204_TeShuYouHuiHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.TeShuYouHuiLiBao);
    }

    public void N115_ShowXinShouLiBaoHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XinShouLiBao);
        DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.XinShouLiBao);
    }

    /// <summary>
    /// MasterNowId picks the gift: 0 and 1 both show CunZhangZhuFu, 2 shows CunZhangLiWu and 3
    /// shows CunZhangXinFaMing; any other value only plays the sound. UpdateGiftButton's label and
    /// ShowCunZhangZhuFu use the same mapping, so a new id needs all three switches changed.
    /// </summary>
    public void N115_ShowCunZhangLiBaoHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        switch (PlayerSession.getInstance().MasterNowId)
        {
            case 1:
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
                DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangZhuFu);
                break;
            case 2:
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangLiWu);
                DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangLiWu);
                break;
            case 3:
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangXinFaMing);
                DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangXinFaMing);
                break;
            case 0:
                PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
                DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.CunZhangZhuFu);
                break;
            default:
                break;
        }
    }

    public void N115_ShowXyyClothesLiBaoHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.XYYNewYearClothes);
        DataEyeEvent.GetInstance().LiBaoMainMenuClickCount(LiBaoZhuFuEnum.XYYNewYearClothes);
    }


    public void N115_ActivityHandler(GameObject go)
    {
        // Opens the activity view through the Android SDK manager rather than through a pop view.
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        AndroidSDKManager.GetInstance().ShowActive();
        DataEyeEvent.GetInstance().MenuButtonClickCount(MenuButtonEnum.ActivityButton);
    }

    public void N115_360LoginPrizeHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        AndroidSDKManager.GetInstance().Game360Login();
    }

    public void Close360LoginPrizeButton()
    {
        n115_360LoginButton.SetActive(false);
    }

    /// <summary>
    /// Shows exactly one of three gift buttons in purchase order. The XinShou button shows while
    /// IsBuyZhiZunDaoJuLiBao is 0, then the xyy clothes button while IsBuyYangYangFuZhuang is 0,
    /// then the CunZhang button. Any nonzero flag counts as bought.
    /// </summary>
    public void UpdateGiftButton()
    {
        if (PlayerSession.getInstance().PlayerInfo.IsBuyZhiZunDaoJuLiBao == 0)
        {
            n115_xinShouLiBaoButton.SetActive(true);
            n115_cunZhangZhuFuButton.SetActive(false);
            n115_xyyClothesButton.SetActive(false);
        }
        else if (PlayerSession.getInstance().PlayerInfo.IsBuyYangYangFuZhuang == 0)
        {
            n115_xyyClothesButton.SetActive(true);
            n115_xinShouLiBaoButton.SetActive(false);
            n115_cunZhangZhuFuButton.SetActive(false);
        }
        else
        {
            // The CunZhang label follows MasterNowId with the same mapping as its click handler;
            // an unknown id leaves whatever text the label already had.
            n115_cunZhangZhuFuButton.SetActive(true);
            switch (PlayerSession.getInstance().MasterNowId)
            {
                case 1:
                    // The label field may be unassigned, so each case checks it before writing.
                    if (n115_cunZhangZhuFuName != null)
                    {
                        n115_cunZhangZhuFuName.text = "村长祝福";
                    }
                    break;
                case 2:
                    if (n115_cunZhangZhuFuName != null)
                    {
                        n115_cunZhangZhuFuName.text = "村长礼物";
                    }
                    break;
                case 3:
                    if (n115_cunZhangZhuFuName != null)
                    {
                        n115_cunZhangZhuFuName.text = "村长新发明";
                    }
                    break;
                case 0:
                    if (n115_cunZhangZhuFuName != null) //不要改成else了
                    {
                        n115_cunZhangZhuFuName.text = "村长祝福";
                    }
                    break;
                default:
                    break;
            }
            n115_xinShouLiBaoButton.SetActive(false);
            n115_xyyClothesButton.SetActive(false);
        }

    }
    /// <summary>
    /// Runs one step of the opening chain per call. A pending notice is shown and its flag cleared;
    /// otherwise control passes to ShowSignPanel. Only the first pending step is shown.
    /// </summary>
    public void ShowNoticePanel()
    {
        if (PlayerSession.getInstance().IsHaveNotice)
        {
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.GongGao);
            // Clearing right after showing makes the notice appear once for each time IsHaveNotice
            // is set.
            PlayerSession.getInstance().IsHaveNotice = false;
        }
        else
        {
            ShowSignPanel();
        }
    }
    public void ShowSignPanel()
    {
        // Sign-in comes first, the menu guide only once signed in, and the CunZhang gift only when
        // both are done.
        if (PlayerSession.getInstance().PlayerInfo.IsSignIn == 0)
        {
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.SignPop);
        }
        else if (PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 0)
        {
            MainMenuGuide.GetInstance().ShowMenuGuide();
        }
        else
        {
           ShowCunZhangZhuFu();
        }
    }

    /// <summary>
    /// Shows the CunZhang gift at most once for each time isShowCunZhangZhuFu is set, and only
    /// after the guide is finished and the first endless game has been played. The flag is cleared
    /// even when MasterNowId matches no case.
    /// </summary>
    public void ShowCunZhangZhuFu()
    {
        if (PlayerSession.getInstance().isShowCunZhangZhuFu && PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 1 && PlayerSession.getInstance().PlayerInfo.IsNewPlayerFirstPlayWuJinModel == 1)
        {
            switch (PlayerSession.getInstance().MasterNowId)
            {
                case 1:
                    PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
                    break;
                case 2:
                    PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangLiWu);
                   break;
                case 3:
                    PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangXinFaMing);
                    break;
                case 0:
                    PopViewCloseControl.GetInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);
                    break;
                default:
                    break;
            }
            PlayerSession.getInstance().isShowCunZhangZhuFu = false;
        }
    }
    /*
     * 显示英雄图标
     */
    private void OnInitHeroIcon()
    {
        // Builds one select icon for each config hero of type Anjin, then arranges picGrid's
        // children so the child at heroIndex takes slot 0 and is enlarged.
        List<HeroModel> heroList = ConfigContext.GetInstance().GetHeroList();
        // playerHeroList is read with the same index i as the config list, so both lists must
        // keep the heroes in the same order.
        List<HeroModel> playerHeroList = PlayerSession.getInstance().GetAllHeroModel();
        for (int i = 0; i < heroList.Count; i++)
        {
            // Position, name and handler come from the config index i, not from a count of icons
            // made. A skipped hero therefore leaves its slot number unused, and a hero with i
            // above 5 gets an icon with no slot or click handler.
            if (heroList[i].GetHeroType() == MyParameter.HeroUnLockType.Anjin)
            {
                // 初始化英雄的选择按钮
                // 根据英雄列表信息实例化英雄选择按钮
                GameObject heroIcon = GameObject.Instantiate(selectRolePrefab);
                // Setting transform.parent keeps the world position; for i from 0 to 5 the
                // localPosition set below replaces it.
                heroIcon.transform.parent = selectRoleParent;
                int index = 0; // 纪录子控件的顺序
                // Relies on the prefab's child order: the first child is the lock marker and the
                // second carries the hero sprite; later children are left alone.
                foreach (Transform tran in heroIcon.transform)
                {
                    index++;
                    if (index == 2)
                    {
                        // The sprite name is the config hero's Name, so the atlas must hold a
                        // sprite of that name.
                        tran.gameObject.GetComponent<UISprite>().spriteName = heroList[i].Name;
                    }
                    if (index == 1)
                    {
                        // 锁的处理
                        tran.name = "" + playerHeroList[i].Id;
                        // The lock child is named after the player hero's Id and is active only
                        // while that hero's IsUnLock is 0.
                        if (playerHeroList[i].IsUnLock == 0)
                        {
                            tran.gameObject.SetActive(true);
                        }
                        else
                        {
                            tran.gameObject.SetActive(false);
                        }
                    }
                }
                // All six branches do the same for their index: place the icon at that slot, name
                // it after the index, bind the matching select handler, and enlarge it if it is
                // the hero to centre. Example: heroIndex 2 gives icon "2" scale 2 and the rest
                // scale 1, before the picGrid pass below sets the layout.
                if (i == 0)
                {
                    heroIcon.transform.localPosition = heroPositionList[0];
                    heroIcon.transform.gameObject.name = "0";
                    addRoleSelectButton(heroIcon.gameObject, 0);
                    if (heroIndex == 0)
                    {
                        heroIcon.transform.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
                    }
                    else
                    {
                        heroIcon.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                if (i == 1)
                {
                    heroIcon.transform.localPosition = heroPositionList[1];
                    heroIcon.transform.gameObject.name = "1";
                    addRoleSelectButton(heroIcon.gameObject, 1);
                    if (heroIndex == 1)
                    {
                        heroIcon.transform.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
                    }
                    else
                    {
                        heroIcon.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                if (i == 2)
                {
                    heroIcon.transform.localPosition = heroPositionList[2];
                    heroIcon.transform.gameObject.name = "2";
                    addRoleSelectButton(heroIcon.gameObject, 2);
                    if (heroIndex == 2)
                    {
                        heroIcon.transform.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
                    }
                    else
                    {
                        heroIcon.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                if (i == 3)
                {
                    heroIcon.transform.localPosition = heroPositionList[3];
                    heroIcon.transform.gameObject.name = "3";
                    addRoleSelectButton(heroIcon.gameObject, 3);
                    if (heroIndex == 3)
                    {
                        heroIcon.transform.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
                    }
                    else
                    {
                        heroIcon.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                if (i == 4)
                {
                    heroIcon.transform.localPosition = heroPositionList[4];
                    heroIcon.transform.gameObject.name = "4";
                    addRoleSelectButton(heroIcon.gameObject, 4);
                    if (heroIndex == 4)
                    {
                        heroIcon.transform.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
                    }
                    else
                    {
                        heroIcon.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                if (i == 5)
                {
                    heroIcon.transform.localPosition = heroPositionList[5];
                    heroIcon.transform.gameObject.name = "5";
                    addRoleSelectButton(heroIcon.gameObject, 5);
                    if (heroIndex == 5)
                    {
                        heroIcon.transform.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
                    }
                    else
                    {
                        heroIcon.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
            }
        }


        // Arranges picGrid's children as a rotation: the child at heroIndex goes to slot 0, later
        // children to the next slots, and earlier children to the remaining ones, with j and k
        // wrapping after 5. Example with six children and heroIndex 2: children 2, 3, 4 and 5 land
        // on slots 0, 1, 2 and 3, and children 0 and 1 land on slots 4 and 5 (x -240 and -120), so
        // the previous hero sits just left of centre.
        int j = 0;
        int k = 0;
        //比较大的
        foreach (Transform tran in picGrid.transform)
        {
            if (j >= heroIndex)
            {
                // The first child placed, the one at slot 0, becomes currentHero.
                if (k == 0)
                {
                    currentHero = tran.transform;
                }
                tran.transform.localScale = new Vector3(1f, 1f, 1f);
                tran.transform.localPosition = heroPositionList[k];
                k++;
                if (k > 5)
                {
                    k = 0;
                }
            }
            j = j + 1;
            if (j > 5)
            {
                j = 0;
            }
        }
        //比较小的
        j = 0;
        foreach (Transform tran in picGrid.transform)
        {
            if (j < heroIndex)
            {
                tran.transform.localScale = new Vector3(1f, 1f, 1f);
                tran.transform.localPosition = heroPositionList[k];
                k++;
                if (k > 5)
                {
                    k = 0;
                }
            }
        }
        //放大
        if (currentHero != null)
        {
            // currentHero stays null when no child is counted at or after heroIndex, for example
            // with an empty grid, and then nothing is enlarged; this enlargement has no animation.
            currentHero.transform.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
        }
    }

    /// <summary>
    /// Binds one of six fixed handlers by slot index; an index outside 0 to 5 gets no handler.
    /// </summary>
    private void addRoleSelectButton(GameObject go, int i)
    {
        if (i == 0)
        {
            UIEventListener.Get(go).onClick += SelectRoleButtonEvent0;
        }
        if (i == 1)
        {
            UIEventListener.Get(go).onClick += SelectRoleButtonEvent1;
        }
        if (i == 2)
        {
            UIEventListener.Get(go).onClick += SelectRoleButtonEvent2;
        }
        if (i == 3)
        {
            UIEventListener.Get(go).onClick += SelectRoleButtonEvent3;
        }
        if (i == 4)
        {
            UIEventListener.Get(go).onClick += SelectRoleButtonEvent4;
        }
        if (i == 5)
        {
            UIEventListener.Get(go).onClick += SelectRoleButtonEvent5;
        }
    }

    /*
     * 选择英雄
     */
    public void SelectRoleButtonEvent0(GameObject go)
    {
        // All six select handlers follow this pattern. A click on the index already chosen does
        // nothing. Otherwise the new index is sent as text through OnChangeHero, the icons rotate
        // so that index is centred, and currentSelectRole is updated last.
        if (currentSelectRole == 0)
        {
            // 如果是选择当前英雄
            return;
        }
        // The text sent is the same value OnInitHeroIcon used as this icon's name.
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnChangeHero, "0");
        ChangeHeroIcon(0, TrunType.Right);
        currentSelectRole = 0;
    }
    public void SelectRoleButtonEvent1(GameObject go)
    {
        if (currentSelectRole == 1)
        {
            // 如果是选择当前英雄
            return;
        }
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnChangeHero, "1");
        ChangeHeroIcon(1, TrunType.Right);
        currentSelectRole = 1;
    }

    public void SelectRoleButtonEvent2(GameObject go)
    {
        if (currentSelectRole == 2)
        {
            // 如果是选择当前英雄
            return;
        }
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnChangeHero, "2");
        ChangeHeroIcon(2, TrunType.Right);
        currentSelectRole = 2;
    }

    public void SelectRoleButtonEvent3(GameObject go)
    {
        if (currentSelectRole == 3)
        {
            // 如果是选择当前英雄
            return;
        }
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnChangeHero, "3");
        ChangeHeroIcon(3, TrunType.Right);
        currentSelectRole = 3;
    }

    public void SelectRoleButtonEvent4(GameObject go)
    {
        if (currentSelectRole == 4)
        {
            // 如果是选择当前英雄
            return;
        }
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnChangeHero, "4");
        ChangeHeroIcon(4, TrunType.Right);
        currentSelectRole = 4;
    }

    public void SelectRoleButtonEvent5(GameObject go)
    {
        if (currentSelectRole == 5)
        {
            // 如果是选择当前英雄
            return;
        }
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnChangeHero, "5");
        ChangeHeroIcon(5, TrunType.Right);
        currentSelectRole = 5;
    }

    /*
     * 开启各种小菜单
     * 小排行榜
     */
    private void OpenRankPanel()
    {
        // Places the rank list popup at the player info button's position offset by the top-left
        // anchor, whichever of the three bound buttons was clicked, then asks the panel for its
        // Main layout.
        Vector3 popupPosition = Vector3.zero;
        popupPosition = leftTopAnchor.localPosition + playerInfoMenu.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.RankListPanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateRankListShowInfo, RankListUIType.Main);
    }


    /// <summary>
    /// 点击排行榜按钮
    /// </summary>
    private void OpenRankListMenuHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        OpenRankPanel();
    }
    /// <summary>
    /// 点击玩家信息按钮
    /// </summary>
    private void OpenPlayerInfoMenuHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        // The position adds the board, the top-left anchor and the clicked button's local
        // positions, plus 20 units to the right.
        popupPosition = board.localPosition
            + leftTopAnchor.localPosition
            + go.transform.localPosition
            + new Vector3(20, 0, 0);
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.PlayerInfoPanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowPlayerStatueInfo, null);
    }

    /*
     * 开启充值菜单
     */
    private void OpenRechargeMenuHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        // Uses the goldCoin container's position for both the gold and the diamond button;
        // UpdateAllGoods is sent once the popup is displayed.
        popupPosition = goldCoin.localPosition +
            rightTopAnchor.localPosition +
            go.transform.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.RechargeMenuPanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateAllGoods, null);
    }

    /*
     * 打开道具商城
     */
    public void OpenToolsPopupHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        popupPosition = leftBottomAnchor.localPosition + go.transform.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.ToolsMenuPanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();

        // The Main buy-UI type is sent before the item count message; keep that order when
        // changing either message.
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnSetItemUIType, ItemBuyUIType.Main);
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowItemCount, null);
    }

    /*
     * 打开礼包菜单
     * 让比较便宜的礼包弹出来
     */
    public void OpenAwardPopupHandler(GameObject go)
    {
        // Bound to bargainGiftButton. After the award menu popup is shown,
        // AwardPopupPanelController switches it to its AchievePanel page.
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        popupPosition = rightTopAnchor.localPosition + go.transform.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.AwardMenuPanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
        //测试面板
        AwardPopupPanelController.getInstance().ShowPanel(AwardPopupPanelController.UIPanelEnum.AchievePanel);
    }

    /*
     * 打开升级菜单（测试面板）
     */
    public void OpenUpgardePopupHandler(GameObject go)
    {
        // Both outcomes depend on nowHeroId. A locked hero opens the bargain gift popup only if it
        // is the hero of gift bag 7001, placed from awardMenu's position; any other locked hero
        // gets just the click sound. An unlocked hero opens the upgrade popup at centerAnchor plus
        // upgardeMenu. UnClockButtonHandler repeats this logic, so the two must change together.
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // 根据情况判断显示哪个升级菜单
        int heroId = nowHeroId;
        HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(heroId);
        if (heroModel.IsUnLock == 0)
        {
            // 判断是否是这个英雄的礼包
            GiftBagModel giftBag = ConfigContext.GetInstance().GetGiftBagModelById(7001);
            if (heroId == giftBag.HeroId)
            {
                // 开启礼包菜单
                OpenBargainGiftPopupHandler(awardMenu.gameObject);
            }
        }
        else
        {
            Vector3 popupPosition = Vector3.zero;
            popupPosition = centerAnchor.localPosition + upgardeMenu.localPosition;
            PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.UpgradeMenuPanel, popupPosition);
            PanelController.getInstance().ShowBlackBackGround();
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowThisPanel, UpgradeUIEnum.Main);
        }

    }

    /*
     * 打开活动菜单
     */
    public void OpenActivityPopupHandler(GameObject go)
    {
        // The first open saves the activity guide step as done and resets it through the
        // serialized mainMenuGuide field, before the sound and popup.
        if (PlayerSession.getInstance().PlayerInfo.IsFinishActivityGuide == 0)
        {
            PlayerSession.getInstance().SaveFinishActivityGuide();
            mainMenuGuide.ResetActivity();
        }
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        popupPosition = rightTopAnchor.localPosition + go.transform.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.ActivityMenuPanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
    }

    /// <summary>
    /// 打开每日任务菜单。
    /// </summary>
    public void OpenDutyPopupHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // Uses the DisplayPopup overload without a position, unlike the other popups here;
        // OnShowSignItems follows.
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.DutyMenuPanel);
        PanelController.getInstance().ShowBlackBackGround();
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.OnShowSignItems, null);
    }

    /*
     * 打开抽奖菜单
     */
    public void OpenLuckDrawPopupHandler(GameObject go)
    {
        // While the luck draw guide is unfinished, every open resets it. Unlike
        // N115_ShowSuperMaketHandler, this handler does not save the step as finished.
        if (PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide == 0)
        {
            mainMenuGuide.ResetLuckDraw();
        }
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        popupPosition = rightTopAnchor.localPosition + go.transform.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.LuckDrawMenuPanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
    }

    /*
     * 打开英雄礼包菜单
     */
    public void OpenBargainGiftPopupHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        // Placed from the bottom-right anchor plus the passed object, which is awardMenu when the
        // upgrade handlers call this. The black background is shown before the popup here, the
        // reverse of the other handlers.
        popupPosition = rightBottomAnchor.localPosition + go.transform.localPosition;
        PanelController.getInstance().ShowBlackBackGround();
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.BargainGiftMenuPanel, popupPosition);
        NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.UpdateAllGiftBag, null);
    }

    /// <summary>
    /// 帮助
    /// </summary>
    /// <param name="go"></param>
    public void OpenHelpAndNoticePopupHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        popupPosition = leftTopAnchor.localPosition + go.transform.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.HelpAndNoticePanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
    }

    public void ChangeEffect(bool flag)
    {
        // GetComponentInChildren searches centerAnchor and its active children and returns the
        // first ShowUpgradeAndUnlock found; if there is none, the call throws a
        // NullReferenceException.
        centerAnchor.GetComponentInChildren<ShowUpgradeAndUnlock>().SetTeXiaoGameObject(flag);
    }

    public void OnShowHeroInfo()
    {
        // Copies the session's selected hero into nowHeroId before delegating, so the upgrade and
        // unlock handlers act on the hero the info panel shows.
        nowHeroId = PlayerSession.getInstance().selectHeroId;
        ChangeClothesPanel.GetInstance().OnShowHeroInfo();
    }

    public void SetHeroInfoUI(GameObject go, HeroModel cModel, HeroModel pModel)
    {
        // go must carry ShowUpgradeAndUnlock. Name, skills and unlock price come from cModel and
        // the stars from pModel, so callers pass the config model first and the player's model
        // second.
        go.GetComponent<ShowUpgradeAndUnlock>().SetHeroName(cModel.getShowName());
        go.GetComponent<ShowUpgradeAndUnlock>().SetSpecialSkills(cModel);
        go.GetComponent<ShowUpgradeAndUnlock>().SetStarSprites(pModel);
        go.GetComponent<ShowUpgradeAndUnlock>().SetUnlockPrice(cModel.getShowPrice());
    }

    public void OnShowTotalWealth()
    {
        // Both labels show raw item counts; StarAndGemInfo is refreshed only when its instance
        // exists.
        ItemModel goldCoinModel = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().GoldCoinItemId);
        goldCoinLabel.text = goldCoinModel.getCount().ToString();
        ItemModel diamondModel = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DiamondItemId);
        diamondLabel.text = diamondModel.getCount().ToString();
        if (StarAndGemInfo.GetInstance() != null)
        {
            StarAndGemInfo.GetInstance().UpdateCount();
        }
    }
    /*
     * 显示玩家等级
     */
    public void OnShowPlayerLever()
    {
        // 显示称号
        AchieveModel titleAchieve = null;
        // A NowTitleId of 0 is treated as no title. The default achievement becomes the title, is
        // marked selected, and the achievement controller is called with 1 before the labels are
        // filled.
        if (PlayerSession.getInstance().PlayerInfo.NowTitleId == 0)
        {
            titleAchieve = ConfigContext.GetInstance().GetAchieveById(MyParameter.moRenAchieveModelId);
            PlayerSession.getInstance().ChangePlayerTitle(titleAchieve.getShowName());
            PlayerSession.getInstance().SaveAchieveModelIsSelect(MyParameter.moRenAchieveModelId);
            AchievementController.getInstance().ChangeNewPlayerGideAchieve(1);
        }
        else
        {
            titleAchieve = ConfigContext.GetInstance().GetAchieveById(PlayerSession.getInstance().PlayerInfo.NowTitleId);
        }
        // The title sprite comes from the achievement icon, the name label from PlayerName and the
        // red bag label from CollectionCount.
        n115_playerTitleSprite.spriteName = titleAchieve.getAchieveIcon();
        n115_playerNickNameLabel.text = PlayerSession.getInstance().PlayerInfo.PlayerName.ToString();
        n115_playerRedBagNumLabel.text = PlayerSession.getInstance().PlayerInfo.CollectionCount.ToString();
    }

    /*
     * 选择英雄动画
     */
    public void PreviousHeroSelect(int index)
    {
        // Unlike the click handlers, these two do not skip a repeat of the current index and do
        // not send OnChangeHero. They only record the index and pass TrunType.Left or Right to
        // ChangeHeroIcon.
        currentSelectRole = index;
        ChangeHeroIcon(index, TrunType.Left);
    }

    public void NextHeroSelect(int index)
    {
        currentSelectRole = index;
        ChangeHeroIcon(index, TrunType.Right);
    }

    private void ChangeHeroIcon(int index, TrunType type)
    {
        // Stopping by name halts an earlier grow still running; this works because the coroutine
        // is started by the same string below.
        base.StopCoroutine("RoleSelectScaleToBig");
        // Uses the same rotation as OnInitHeroIcon, with index in place of heroIndex. Every
        // arranged child is set back to scale 1, which also undoes a grow stopped halfway.
        int j = 0;
        int k = 0;
        //比较大的
        foreach (Transform tran in picGrid.transform)
        {
            if (j >= index)
            {
                tran.transform.localScale = new Vector3(1f, 1f, 1f);
                tran.transform.localPosition = heroPositionList[k];
                k++;
                if (k > 5)
                {
                    k = 0;
                }
            }
            j = j + 1;
            if (j > 5)
            {
                j = 0;
            }
        }
        //比较小的
        j = 0;
        foreach (Transform tran in picGrid.transform)
        {
            if (j < index)
            {
                tran.transform.localScale = new Vector3(1f, 1f, 1f);
                tran.transform.localPosition = heroPositionList[k];
                k++;
                if (k > 5)
                {
                    k = 0;
                }
            }
        }
        // GetChild throws unless index is below picGrid's child count. By sibling order this is
        // the child the rotation just put in slot 0.
        nowObject = picGrid.GetChild(index);
        //缩放size变大
        base.StartCoroutine("RoleSelectScaleToBig");
    }

    /// <summary>
    /// Grows nowObject linearly from 1 to zoomRatio over 0.3 seconds of scaled time, then snaps to
    /// zoomRatio exactly. Example: at 60 frames per second about 18 frames run, and after 0.15 s
    /// the scale is 1.5. With Time.timeScale at 0, deltaTime is 0 and the scale stays at 1.
    /// </summary>
    private IEnumerator RoleSelectScaleToBig()
    {
        float currentTime = 0;
        float totalTime = 0.3f;
        while (currentTime < totalTime)
        {

            // The lerp always starts from scale 1, not from the icon's current scale.
            nowObject.localScale = Vector3.Lerp(new Vector3(1f, 1f, 1f), new Vector3(zoomRatio, zoomRatio, zoomRatio), currentTime / totalTime);
            currentTime = currentTime + Time.deltaTime;
            yield return null;
        }
        nowObject.localScale = new Vector3(zoomRatio, zoomRatio, zoomRatio);
    }

    /// <summary>
    /// Shrinks icon from its current scale back to 1 over 0.3 s, and ends at exactly 1.
    /// </summary>
    private IEnumerator RoleSelectScaleToSmall(Transform icon)
    {
        float currentTime = 0;
        float totalTime = 0.3f;
        // The start scale is captured once, so the shrink is linear from it. Example: from 2, the
        // scale is 1.5 after 0.15 s.
        Vector3 startVector3 = icon.localScale;
        while (currentTime < totalTime)
        {
            icon.localScale = Vector3.Lerp(startVector3, new Vector3(1f, 1f, 1f), currentTime / totalTime);
            currentTime = currentTime + Time.deltaTime;
            yield return null;
        }
        icon.localScale = new Vector3(1f, 1f, 1f);
    }

    /*
     * 英雄语音按钮监听
     */
    public void ClickHeroPlayVoiceHandler(GameObject go)
    {
        // Voice clicks are ignored while Time.timeScale is below 0.25.
        if (Time.timeScale < 0.25f)
        {
            Debug.Log("return ....");
            return;
        }
        NowHeroFingerDown();
    }
    public void NowHeroFingerDown()
    {
        // Also copies selectHeroId into nowHeroId, so playing a voice changes which hero the
        // upgrade handlers act on. The clip id is picked at random from the config hero and loaded
        // from GameAssetPool.
        nowHeroId = PlayerSession.getInstance().selectHeroId;
        HeroModel hModel = ConfigContext.GetInstance().GetHeroByID(nowHeroId);
        int audioId = hModel.getRandomAudioId();
        AudioClip audioClip = GameAssetPool.GetInstance().GetAudioClip(audioId);
        MusicManager.GetInstance().PlayHeroAudio(audioClip);
    }

    /*
     * 开始游戏按钮监听
     * 将玩家当前选择的英雄保存，保存火柴，
     * 体力，并且切换场景当模式为无尽模式。
     */
    public void StartGameHandler(GameObject go)
    {
        // The start-game guide step is saved as done on any press, even when the game does not
        // start below.
        if (PlayerSession.getInstance().PlayerInfo.IsFinishStartGameGuide == 0)
        {
            PlayerSession.getInstance().SaveFinishStartGameGuide();
        }
        int heroId = PlayerSession.getInstance().selectHeroId;
        HeroModel hModel = PlayerSession.getInstance().GetHeroModelById(heroId);
        // 根据选择的英雄的不同显示服装
        ClothesModel cModel = PlayerSession.getInstance().GetClothesModelById(hModel.NowSelectClothesId);
        // The game starts only when the clothes currently selected for this hero are unlocked;
        // otherwise the unlock pop view opens.
        if (cModel.IsUnLock == 1)
        {
            // This count feeds the every-sixth-game check in Start.
            PlayerSession.getInstance().PlayGameTimes++;
            // Saves the chosen hero's slot for the next menu visit with the mapping Start reads
            // back: xyy 0, myy 1, lyy 2, xxx 3, xhh 4, fyy 5. An id matching none leaves the old
            // index.
            if (PlayerSession.getInstance().selectHeroId == MyParameter.xyyHeroId)
            {
                PlayerSession.getInstance().CurrentHeroIndex = 0;
            }
            if (PlayerSession.getInstance().selectHeroId == MyParameter.myyHeroId)
            {
                PlayerSession.getInstance().CurrentHeroIndex = 1;
            }
            if (PlayerSession.getInstance().selectHeroId == MyParameter.lyyHeroId)
            {
                PlayerSession.getInstance().CurrentHeroIndex = 2;
            }
            if (PlayerSession.getInstance().selectHeroId == MyParameter.xhhHeroId)
            {
                PlayerSession.getInstance().CurrentHeroIndex = 4;
            }
            if (PlayerSession.getInstance().selectHeroId == MyParameter.xxxHeroId)
            {
                PlayerSession.getInstance().CurrentHeroIndex = 3;
            }
            if (PlayerSession.getInstance().selectHeroId == MyParameter.fyyHeroId)
            {
                PlayerSession.getInstance().CurrentHeroIndex = 5;
            }
            MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIPlayGame);
            // Session data is reset before the active skill is switched to this hero and before
            // the scene load.
            PlayerSession.getInstance().ResetDataInStarNewGame();
            // 开始游戏先更改技能主英雄ID
            SpecialSkillController.GetInstance().ChangeActiveSkill(heroId);

            // Each first-time flag is saved before its analytics call, so the event is sent once
            // for each time the flag is 0.
            if (PlayerSession.getInstance().PlayerInfo.IsNewPlayerFirstPlayWuJinModel == 0)
            {
                PlayerSession.getInstance().SaveIsNewPlayerFirstPlayWuJinModel();
                DataEyeEvent.GetInstance().FirstTimeEnterEndlessLevelPlayerCount();
            }
            if (PlayerSession.getInstance().PlayerInfo.IsFirstPlayWuJinModelEveryday == 0)
            {
                PlayerSession.getInstance().SaveIsFirstPlayWuJinModelEveryday(1);
                DataEyeEvent.GetInstance().EverydayFirstTimeEnterEndlessLevelPlayerCount();
            }
            DataEyeEvent.GetInstance().EndlessLevelEnterTimes();
            // The scene load comes last, after every save and analytics call above.
            LoadingController.Instance.SwitchLevel("PlayGame", false);
        }
        else
        {
            PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.UnClockRole);

        }
    }

    public void ShowActivityGuide()
    {
        mainMenuGuide.Activity();
    }

    /// <summary>
    /// Closes the unlock-or-start overlay and clears IsUnClockGuide, then makes the same
    /// upgrade-or-gift choice as OpenUpgardePopupHandler based on nowHeroId.
    /// </summary>
    public void UnClockButtonHandler(GameObject go)
    {
       guideBlackBackSprite.SetActive(false);
        unClockorStart.SetActive(false);
        PlayerSession.getInstance().IsUnClockGuide = 0;
        Debug.Log("this is unclockButton");
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // 根据情况判断显示哪个升级菜单
        int heroId = nowHeroId;
        HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(heroId);
        if (heroModel.IsUnLock == 0)
        {
            // 判断是否是这个英雄的礼包
            GiftBagModel giftBag = ConfigContext.GetInstance().GetGiftBagModelById(7001);
            if (heroId == giftBag.HeroId)
            {
                // 开启礼包菜单
                OpenBargainGiftPopupHandler(awardMenu.gameObject);
            }
        }
        else
        {
            Vector3 popupPosition = Vector3.zero;
            popupPosition = centerAnchor.localPosition + upgardeMenu.localPosition;
            PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.UpgradeMenuPanel, popupPosition);
            PanelController.getInstance().ShowBlackBackGround();
            NotifyUtil.SendNotifyToUI(GamePlayPanelEnum.ShowThisPanel, UpgradeUIEnum.Main);
        }
    }

    public void CloseButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        guideBlackBackSprite.SetActive(false);
        unClockorStart.SetActive(false);
        PlayerSession.getInstance().IsUnClockGuide = 0;
    }

    public void ShowUnClockOrStart()
    {
        // IsUnClockGuide is 1 only while this overlay is up; CloseButtonHandler and
        // UnClockButtonHandler set it back to 0.
        guideBlackBackSprite.SetActive(true);
        PlayerSession.getInstance().IsUnClockGuide = 1;
        unClockorStart.SetActive(true);

    }


    public void ShowQuitPanel()
    {
        // The quit prompt stays blocked until IsFinishLuckDrawGuide is nonzero; before that,
        // Escape does nothing.
        if (PlayerSession.getInstance().PlayerInfo.IsFinishLuckDrawGuide != 0)
        {
            guideBlackBackSprite.SetActive(true);
            quitPanel.SetActive(true);
        }
    }

    // The phone's back key in the menu asks before quitting.
    void Update()
    {
        // Escape while the prompt is open just shows it again; it does not close it.
        if (Input.GetKeyDown(KeyCode.Escape)) ShowQuitPanel();
    }

    public void HiddenQuitPanel()
    {
        guideBlackBackSprite.SetActive(false);
        quitPanel.SetActive(false);
    }
    public void SureQuitButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // Logs out against the configured server before the SDK exit call.
        LoadingController.Instance.loginProxy.Logout(NetworkUtil.HTTP_SERVER_URL);
        AndroidSDKManager.GetInstance().SMSExit();
    }

    public void ConsoleQuitButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        HiddenQuitPanel();
    }
    void MoreGameHandler(GameObject go)
    {
    }

    void ChallengeHandler(GameObject go)
    {
        // Bound to awardMenu; places the challenge popup at the top-right anchor plus the clicked
        // button's position.
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        Vector3 popupPosition = Vector3.zero;
        popupPosition = rightTopAnchor.localPosition + go.transform.localPosition;
        PanelController.getInstance().DisplayPopup(PanelController.UIPanelEnum.ChallengePanel, popupPosition);
        PanelController.getInstance().ShowBlackBackGround();
    }

    public void LuckDrawRedPointOnMainMenu(bool flag)
    {
        luckDrawRedPoint.SetActive(flag);
    }
    public void DontGetAwardTimes()
    {
        // The count is zeroed before counting so repeated calls do not add up. Example: three
        // quests, two finished and one of those already claimed, give 1.
        PlayerSession.getInstance().TipEverydayDutyTimes = 0;
        List<DailyQusetModel> dailyQuests = PlayerSession.getInstance().GetDailyQuest3List();
        for (int i = 0; i < dailyQuests.Count; i++)
        {
            if (dailyQuests[i].IsFinish ==1 && dailyQuests[i].IsGetPrize == 0)
            {
                PlayerSession.getInstance().TipEverydayDutyTimes++;
            }
        }
    }
    public void EverydayDutyRedPointOnMainMenu(bool flag)
    {
        everydayDutyRedPoint.SetActive(flag);
    }
    public void RedBagRedPointOnMainMenu(bool flag)
    {
        redBageRedPoint.SetActive(flag);
    }
    public void AlertNameRedPointOnMainMenu(bool flag)
    {
        alertNameRedPoint.SetActive(flag);
    }
}
