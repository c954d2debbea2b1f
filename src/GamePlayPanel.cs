/*
 * Drives the in-run heads-up display. Each frame, LateUpdate copies score, coin, red bag, box,
 * activity and high-score values from the PlayerSession singleton into labels. It also polls the
 * IsGetWing, IsGetMagent and IsGetShield flags, which other code raises to start item timer bars.
 * The item buttons either spend an owned item through BuyAndRechargeUtil.SaveItem and release the
 * matching hero skill, or, when none is owned, pause the game, clear IsShowUIPanel and hand off to
 * BuyItem, which finishes the same work on a successful purchase. UpdateInfo decides from the
 * activity type which widgets and per-frame displays are live. Timers, delays and result popups
 * run as coroutines and Invoke calls on this component.
 */
using UnityEngine;
using System.Collections;
using System;

public class GamePlayPanel : GameBasePanel {

    /// <summary>
    /// The labels and buttons below are scene references set in the inspector. Start subscribes the
    /// five buttons, so none of those may be left unassigned.
    /// </summary>
    public UILabel coolDownLabel;
    public UILabel mengetNumLabel;
    public UILabel shieldNumLabel;
    public UILabel wingNumLabel;
    public UILabel doubleGoldCoinNumLabel;
    public TextMesh scoreLabel;
    public TextMesh starLabel;
    public UILabel activityNumLabel;
    public UILabel activityTile1;
    public UILabel activityUnit;
    public GameObject activityGameObject;

    //默认界面
    public GameObject normalGameObject;
    public Transform pauseButton;
    public Transform mengetButton;
    public Transform shieldButton;
    public Transform wingButton;
    public Transform doubleGoldCoinButton;


    //开场倒记时
    public GameObject countDown;

    //主角的血量
    public UISprite[] heroHPObjects;
    /// <summary>
    /// UpdateKongXinHp fills these from the maximum HP, while UpdateHP fills heroHPObjects from
    /// current HP. Both arrays are walked by index, so element order sets which icons light first.
    /// </summary>
    public UISprite[] heroKongXinHPObjects;
    //挑战赛的界面
    bool isShowActivityStars;
    /// <summary>
    /// UpdateInfo only ever sets these flags to true. LateUpdate then writes either collected
    /// activity coins or the whole seconds of RemainTime into activityNumLabel.
    /// </summary>
    bool isShowRemainTime;

    //道具图标
    public UISprite magentSprite;
    public GameObject magentRing;
    public UISprite wingSprite;
    public GameObject wing;
    public UILabel wingLable;
    public UISprite shieldSprite;
    public GameObject shieldRing;

    //辅助对话框
    public TipsBackGroud tipsBackGround;
    //吃肉链的长度等- -
    public ShowBigGoldCoinController showGetGoinController;

    public GameObject BossComingGameObject;

    //每天免费复活+提示。
    public GameObject firstRelieveEveryDayFreeGameObject;

    //新手的免费复活和提示
    public GameObject firstRelieveEveryTimeFreeGameObject;

    //主角对话
    public Dialogue dialogue;

    public PlayerGuide playerGuide;

    public TextMesh maxScoreRecordLable;
    public GameObject historyHighScoreTitle;
    public GameObject todayHighScoreTitle;
    public GameObject newHighScoreTitle;

    public GameObject anchor1;
    public GameObject anchor2;

    //  封魔柱加血和减血
    public Animator flashHurtAnimator;

    //boss关卡的时间控制条;
    public UIProgressBar bossLevelProgress;
    /// <summary>
    /// Set by UpdateInfo for HTLChallenge. LateUpdate clears it the first time IsStartBossWar is
    /// seen, so BossWarCountDown starts at most once per call to UpdateInfo.
    /// </summary>
    bool isBossWarActivity = false;

    public UILabel redBagLabel;
    public UILabel boxLabel;

    /// <summary>
    /// Three timer slots shared by the magnet, shield and wing bars. UpdateLife takes the first
    /// inactive one, so a slot's activeSelf acts as its busy flag.
    /// </summary>
    public GameObject leftItemProgress;
    public GameObject rightItemProgress;
    public GameObject rightUpItemProgress;
    public UISprite leftItemProgressSprite;
    public UISprite rightItemProgressSprite;
    public UISprite rightUpItemProgressSprite;
    /// <summary>
    /// Foreground bars whose width UpdateLife shrinks. The current width is read as the full length
    /// when a timer starts and written back when it ends.
    /// </summary>
    public UISprite leftForeGround;
    public UISprite rightForeGround;
    public UISprite rightUpForeGround;

    /// <summary>
    /// Enabled to shake a button when its item count is zero. StartShakeAnimator only touches them
    /// while their GameObject is active.
    /// </summary>
    public Animator ShiedShakAnimator;
    public Animator MangetShakAnimator;

    public Animator starAnimator;

    /// <summary>
    /// GamePlayPanelPlayGetCollectionAnimation runs these briefly per pickup; StopRedBagAnimation
    /// and StopGoldBoxAnimation switch them off again.
    /// </summary>
    public Animator getRedBagAnimator;
    public Animator getGoldBoxAnimator;

    float currentFlashTime = 0;
    /// <summary>
    /// The pending purchase. A button handler fills priceId, priceCount and itemType just before
    /// calling BuyItem, which reads them, including when BuyAndRechargeUtil.Buy calls BuyItem back
    /// later.
    /// </summary>
    int priceId;
    int priceCount;
    ItemTypeStaticEnum itemType;
    float flashTime = 6;
    /// <summary>
    /// True by default so endless play refreshes the score labels each frame. Every named activity
    /// case in UpdateInfo sets it false; the default case leaves it alone.
    /// </summary>
    bool isChangeScore = true;
    /// <summary>
    /// The HTLChallenge case in UpdateInfo replaces this with RemainTime before BossWarCountDown
    /// divides by it.
    /// </summary>
    float bossTime = 0.1f;

    /// <summary>
    /// Cleared by any call to StartShakeAnimator. While it is still true, SetActiveControl sets the
    /// initial shakes and ShowItemsCount leaves them alone.
    /// </summary>
    bool isFirstShowItemIcon = true;

	// Use this for initialization
	void Start () {
        // Taps are routed to the handlers below. Each handler checks IsShowUIPanel and the hero's
        // state itself, so subscribing alone does not make a button act.
        UIEventListener.Get(pauseButton.gameObject).onClick += PauseButtonHandler;
        UIEventListener.Get(mengetButton.gameObject).onClick += MengeButtonHandler;
        UIEventListener.Get(shieldButton.gameObject).onClick += ShieldButtonHandler;
        UIEventListener.Get(wingButton.gameObject).onClick += WingButtonHandler;
        UIEventListener.Get(doubleGoldCoinButton.gameObject).onClick += DoubleGoldCoinButtonHandler;

        // UpdateInfo runs first because it decides which labels are visible and whether LateUpdate
        // refreshes scores. MaxScoreRecord then picks the starting high-score title, and both
        // collection animators start switched off.
        UpdateInfo();
        UpdateKongXinHp();
        MaxScoreRecord();
        StopRedBagAnimation();
        StopGoldBoxAnimation();

        StartCoroutine("FlashButtonCountDown");
	}

    public void ShowZhiZunLiBao()
    { 

    }

    IEnumerator FlashButtonCountDown()
    {
        while (currentFlashTime < flashTime)
        {
            currentFlashTime += Time.deltaTime;
            yield return currentFlashTime;
        }
    }

    public void ShowBigGoldScore(int score)
    {
        showGetGoinController.ShowAlert(score);
    }

    //辅助提示
    public void UpdateTipsBackGroudLabel(string text)
    {
        tipsBackGround.UpdateTipsBackGroudLabel(text);
    }

    //主角对话
    public void ShowDialogueText(int id)
    {
        dialogue.ShowDialogue(id);
    }


    public void ShowGuide(ArrowDirection direction)
    {
        playerGuide.ShowArrow(direction);
    }

    public void CloseGuide(ArrowDirection direction)
    {
        playerGuide.CloseArrow(direction);
    }



    public void ShowBossComing()
    {
        BossComingGameObject.SetActive(true);
    }

    //每日免费复活
    public void ShowFirstRelieveFreeEveryDay()
    {
        firstRelieveEveryDayFreeGameObject.SetActive(true);
    }

    public void ShowFirstRelieveFreeEveryTime()
    {
        firstRelieveEveryTimeFreeGameObject.SetActive(true);
    }



    public void UpdateInfo()
    {
        // The session's activity id picks the layout. Endless play shows the item buttons and
        // record label; activities hide them and switch on one of LateUpdate's per-frame displays.
        ActivityTypeEnum activityType = (ActivityTypeEnum)PlayerSession.getInstance().NowActivityId;

        switch (activityType)
        {
            // For GetStar the activity label counts PlayActivityGoldCoins. LimitRace,
            // ThirtySeconds and SheerBucket all show the remaining time and take identical steps.
            case ActivityTypeEnum.GetStar:
                HideSprites();
                isChangeScore = false;
                isShowActivityStars = true;
                activityGameObject.SetActive(true);
                break;
            case ActivityTypeEnum.LimitRace:
                HideSprites();
                isChangeScore = false;
                isShowRemainTime = true;
                activityGameObject.SetActive(true);
                break;
            case ActivityTypeEnum.ThirtySeconds:
                HideSprites();
                isChangeScore = false;
                isShowRemainTime = true;
                activityGameObject.SetActive(true);
                break;
            case ActivityTypeEnum.SheerBucket:
                HideSprites();
                isChangeScore = false;
                isShowRemainTime = true;
                activityGameObject.SetActive(true);
                break;
            // Only this case shows the item counts. While isFirstShowItemIcon is true,
            // ShowItemsCount leaves the shakes to SetActiveControl.
            case ActivityTypeEnum.None:
                ShowSprites();
                ShowItemsCount();
                activityGameObject.SetActive(false);
                break;
            // The boss challenge leaves activityGameObject as it is and shows bossLevelProgress
            // instead. BossWarCountDown fills that bar from 0 once IsStartBossWar is raised.
            case ActivityTypeEnum.HTLChallenge:
                HideSprites();
                isBossWarActivity = true;
                isChangeScore = false;
                bossLevelProgress.gameObject.SetActive(true);
                bossTime = PlayerSession.getInstance().RemainTime;
                bossLevelProgress.value = 0;
                break;
            // Unlisted activity types hide the normal widgets but leave isChangeScore untouched,
            // so LateUpdate keeps writing into the hidden score labels.
            default:
                HideSprites();
                activityGameObject.SetActive(false);
                break;
        }


        
    }

    /// <summary>
    /// Reads each item's count from the session and writes it to its label. Once
    /// isFirstShowItemIcon has been cleared, the magnet and shield shakes are refreshed too: a
    /// count of 0 starts the shake and any positive count stops it.
    /// </summary>
    public void ShowItemsCount()
    {
        ItemModel mengetItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().MengetItemId);
        UpdateMengetNumLabel(mengetItem.getCount());

        ItemModel shieldItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().ShieldItemId);
        UpdateShieldNumLabel(shieldItem.getCount());

        ItemModel wingItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().WingtItemId);
        UpdateWingNumLabel(wingItem.getCount());

        ItemModel doubleGoldCoinItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DoubleGoldCoinItemId);
        UpdateDoubleGoldCoinNumLabel(doubleGoldCoinItem.getCount());

        
        if (!isFirstShowItemIcon)
        {
            if (mengetItem.getCount() > 0)
            {
                StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, false);
            }
            else
            {
                StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, true);
            }

            if (shieldItem.getCount() > 0)
            {
                StartShakeAnimator(ItemTypeStaticEnum.Shield, false);
            }
            else
            {
                StartShakeAnimator(ItemTypeStaticEnum.Shield, true);
            }
        }
        
    }

    /// <summary>
    /// Hides the endless-play widgets. The wing and double-coin buttons are not touched here, so
    /// they keep whatever state they had.
    /// </summary>
    private void HideSprites()
    {
        normalGameObject.SetActive(false);
        scoreLabel.gameObject.SetActive(false);
        starLabel.gameObject.SetActive(false);

        mengetButton.gameObject.SetActive(false);
        shieldButton.gameObject.SetActive(false);
        maxScoreRecordLable.gameObject.SetActive(false);
    }

    private void ShowSprites()
    {
        normalGameObject.SetActive(true);
        scoreLabel.gameObject.SetActive(true);
        maxScoreRecordLable.gameObject.SetActive(true);
        starLabel.gameObject.SetActive(true);

        mengetButton.gameObject.SetActive(true);
        shieldButton.gameObject.SetActive(true);
    }

    /// <summary>
    /// Handles a magnet tap. With stock, it spends one item, starts the timer bar, counts the daily
    /// quest outside activities, releases the magnet skill and reports the use. With none in stock,
    /// it sets up a purchase for BuyItem.
    /// </summary>
    private void MengeButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // The click sound plays before the guards, so rejected taps still sound. The guard drops
        // taps while IsShowUIPanel is cleared or the hero is dead.
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die) return;

        // Rejecting taps while the magnet skill is active keeps a second item from being spent on
        // an effect that is already running.
        if (PlayerSession.getInstance().heroController.magentSkillStatus == SkillStatus.SkillActive)
        {
            return;
        }


        
        ItemModel item = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().MengetItemId);
        if (item.getCount() > 0)
        {
            // A coroutine runs up to its first yield inside StartCoroutine, so the timer slot is
            // claimed here before the count is reduced.
            StartCoroutine(UpdateLife("magnet"));
            BuyAndRechargeUtil.SaveItem(item.id, -1);
            UpdateMengetNumLabel(item.getCount());

            // Daily quests count only in endless play, where NowActivityId is 0.
            if (PlayerSession.getInstance().NowActivityId == 0)
            {
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType,DailyQuestType.ItemUseType_XiChenQi, 1);
            }

            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.MangetSkillId);

            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.VacuumCleaner, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);
        }
        else
        {
            // The buy path pauses the game and clears IsShowUIPanel. Every handler's guard then
            // rejects taps until BuyItem succeeds and sets the flag back.
            StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, true);
            GamePlay.main.GamePause(true);
            PlayerSession.getInstance().IsShowUIPanel = false;
            priceId = 3010;
            priceCount = 1000;
            itemType = ItemTypeStaticEnum.VacuumCleaner;
            BuyItem();
            
        }
    }

    /// <summary>
    /// Shows a shrinking timer bar for a magnet, shield or wing effect in the first free slot, then
    /// restores the bar's full width and hides the slot when the effect ends. Magnet and shield run
    /// on game time; wing runs on the hero's forward distance. Every branch also ends one frame
    /// after the hero is seen dead.
    /// </summary>
    private IEnumerator UpdateLife(string type)
    {
        if (type == "magnet")
        {
            //至少一个位置可用
            if (!leftItemProgress.activeSelf)
            {
                leftItemProgress.SetActive(true);
                leftItemProgressSprite.spriteName = "N115_VacuumCleaner";
                float usedLifeTime = 0;

                // The full width is captured before shrinking and written back after the loop, so
                // the next timer to use this slot starts from a full bar.
                int width = leftForeGround.width;

                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.MangetSkillId);
                // Duration is the skill's configured time scaled by the selected hero's
                // MagentTime. For example, 5 × 1.2 gives 6 seconds. A duration of 0 or less skips
                // the loop entirely.
                float persistTime = skill.getLeftTime() * PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).MagentTime;

                bool endWhile = false;

                // On the frame the hero is seen dead, endWhile is set, but the bar still updates
                // and yields once more before the loop exits.
                while (usedLifeTime < persistTime && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }
                    usedLifeTime += Time.deltaTime;
                    // Width falls linearly with elapsed time. With a full width of 200 and a
                    // 6-second duration, after 1.5 seconds the bar is (1 − 0.25) × 200 = 150.
                    leftForeGround.width = (int)((1 - usedLifeTime / persistTime) * width);
                    yield return null;
                }
                leftForeGround.width = width;
                leftItemProgress.SetActive(false);
            }
            else if (!rightItemProgress.activeSelf)
            {
                // Second slot, used while the left one is busy; it takes the same steps as the
                // left branch.
                rightItemProgress.SetActive(true);
                rightItemProgressSprite.spriteName = "N115_VacuumCleaner";
                float usedLifeTime = 0;

                int width = rightForeGround.width;

                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.MangetSkillId);
                float persistTime = skill.getLeftTime() * PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).MagentTime;

                bool endWhile = false;
                while (usedLifeTime < persistTime && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }
                    usedLifeTime += Time.deltaTime;
                    rightForeGround.width = (int)((1 - usedLifeTime / persistTime) * width);
                    yield return null;
                }
                rightForeGround.width = width;
                rightItemProgress.SetActive(false);
            }
            else
            {
                // Taken whenever both the left and right slots are busy, without checking its own
                // activeSelf.
                rightUpItemProgress.SetActive(true);
                rightUpItemProgressSprite.spriteName = "N115_VacuumCleaner";
                float usedLifeTime = 0;

                int width = rightUpForeGround.width;

                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.MangetSkillId);
                float persistTime = skill.getLeftTime() * PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).MagentTime;

                bool endWhile = false;
                while (usedLifeTime < persistTime && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }
                    usedLifeTime += Time.deltaTime;
                    rightUpForeGround.width = (int)((1 - usedLifeTime / persistTime) * width);
                    yield return null;
                }
                rightUpForeGround.width = width;
                rightUpItemProgress.SetActive(false);
            }

            
        }
        else if (type == "shield")
        {
            // Every shield timer starts by clearing the flag, so a leftover signal from an earlier
            // shield cannot end this one on its first frame.
            PlayerSession.getInstance().ShieldDisappeared = false;
            if (!leftItemProgress.activeSelf)
            {
                leftItemProgress.SetActive(true);
                leftItemProgressSprite.spriteName = "N115_Shield";
                float usedLifeTime = 0;

                int width = leftForeGround.width;

                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.ShieldSkillId);
                // The shield duration uses the hero's ShieldTime multiplier instead of MagentTime.
                float persistTime = skill.getLeftTime() * PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).ShieldTime;
                bool endWhile = false;
                while (usedLifeTime < persistTime && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }

                    // ShieldDisappeared ends the bar early. The timer consumes the signal by
                    // clearing it, so only one running shield timer reacts to each raise.
                    if (PlayerSession.getInstance().ShieldDisappeared)
                    {
                        PlayerSession.getInstance().ShieldDisappeared = false;
                        endWhile = true;
                    }

                    usedLifeTime += Time.deltaTime;
                    leftForeGround.width = (int)((1 - usedLifeTime / persistTime) * width);
                    yield return null;
                }
                leftForeGround.width = width;
                leftItemProgress.SetActive(false);
            }
            else if (!rightItemProgress.activeSelf)
            {
                rightItemProgress.SetActive(true);
                rightItemProgressSprite.spriteName = "N115_Shield";
                float usedLifeTime = 0;

                int width = rightForeGround.width;

                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.ShieldSkillId);
                float persistTime = skill.getLeftTime() * PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).ShieldTime;

                bool endWhile = false;
                while (usedLifeTime < persistTime && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }

                    if (PlayerSession.getInstance().ShieldDisappeared)
                    {
                        PlayerSession.getInstance().ShieldDisappeared = false;
                        endWhile = true;
                    }

                    usedLifeTime += Time.deltaTime;
                    rightForeGround.width = (int)((1 - usedLifeTime / persistTime) * width);
                    yield return null;
                }
                rightForeGround.width = width;
                rightItemProgress.SetActive(false);
            }
            else
            {
                rightUpItemProgress.SetActive(true);
                rightUpItemProgressSprite.spriteName = "N115_Shield";
                float usedLifeTime = 0;

                int width = rightUpForeGround.width;

                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.ShieldSkillId);
                float persistTime = skill.getLeftTime() * PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId).ShieldTime;

                bool endWhile = false;
                while (usedLifeTime < persistTime && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }

                    if (PlayerSession.getInstance().ShieldDisappeared)
                    {
                        PlayerSession.getInstance().ShieldDisappeared = false;
                        endWhile = true;
                    }

                    usedLifeTime += Time.deltaTime;
                    rightUpForeGround.width = (int)((1 - usedLifeTime / persistTime) * width);
                    yield return null;
                }
                rightUpForeGround.width = width;
                rightUpItemProgress.SetActive(false);
            }

            
        }
        else if (type == "wing")
        {

            // The wing branch measures distance instead of time. The bar tracks how far the hero's
            // z has moved past itemController.heroByWingPoint.z, and the loop runs until z reaches
            // that point plus 225.
            if (!leftItemProgress.activeSelf)
            {
                leftItemProgress.SetActive(true);
                leftItemProgressSprite.spriteName = "N115_Aircraft";
                int width = leftForeGround.width;
                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.WingSkillId);
                float wingLength = PlayerSession.getInstance().itemController.heroByWingPoint.z + 35 + 190;
                bool endWhile = false;
                float heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
                while (heroZ < wingLength && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }
                    // This uses heroZ from the previous frame; the next line refreshes it.
                    // Example: with heroByWingPoint.z 100 and heroZ 210.5, (210.5 − 100) / 221 =
                    // 0.5, so a 200-wide bar shows 100.
                    leftForeGround.width = (int)((1 - (heroZ - PlayerSession.getInstance().itemController.heroByWingPoint.z) / 221) * width);
                    heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
                    yield return null;
                }
                leftForeGround.width = width;
                leftItemProgress.SetActive(false);
            }
            else if (!rightItemProgress.activeSelf)
            {
                rightItemProgress.SetActive(true);
                rightItemProgressSprite.spriteName = "N115_Aircraft";
                int width = rightForeGround.width;
                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.WingSkillId);
                float wingLength = PlayerSession.getInstance().itemController.heroByWingPoint.z + 35 + 190;
                bool endWhile = false;
                float heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
                while (heroZ < wingLength && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }
                    rightForeGround.width = (int)((1 - (heroZ - PlayerSession.getInstance().itemController.heroByWingPoint.z) / 221) * width);
                    heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
                    yield return null;
                }
                rightForeGround.width = width;
                rightItemProgress.SetActive(false);
            }
            else
            {
                rightUpItemProgress.SetActive(true);
                rightUpItemProgressSprite.spriteName = "N115_Aircraft";
                int width = rightUpForeGround.width;
                SkillModel skill = ConfigContext.GetInstance().GetSkillById(GameAssetPool.WingSkillId);
                float wingLength = PlayerSession.getInstance().itemController.heroByWingPoint.z + 35 + 190;
                bool endWhile = false;
                float heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
                while (heroZ < wingLength && !endWhile)
                {
                    if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
                    {
                        endWhile = true;
                    }
                    rightUpForeGround.width = (int)((1 - (heroZ - PlayerSession.getInstance().itemController.heroByWingPoint.z) / 221) * width);
                    heroZ = PlayerSession.getInstance().heroController.gameObject.transform.position.z;
                    yield return null;
                }
                rightUpForeGround.width = width;
                rightUpItemProgress.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Handles a shield tap the same way as the magnet handler, except that it releases the skill
    /// before starting the timer.
    /// </summary>
    private void ShieldButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die) return;

        if (PlayerSession.getInstance().heroController.shieldSkillStatus == SkillStatus.SkillActive)
        {
            return;
        }

       


        ItemModel item = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().ShieldItemId);
        if (item.getCount() > 0)
        {

            BuyAndRechargeUtil.SaveItem(item.id, -1);
            UpdateShieldNumLabel(item.getCount());

            if (PlayerSession.getInstance().NowActivityId == 0)
            {
                DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_HuDun, 1);
            }

            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
            // The timer starts after ReleaseSkill, so its opening reset of ShieldDisappeared also
            // discards a value raised during that call.
            StartCoroutine(UpdateLife("shield"));
            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.Shield, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);
        }
        else
        {
            StartShakeAnimator(ItemTypeStaticEnum.Shield, true);
            GamePlay.main.GamePause(true);
            PlayerSession.getInstance().IsShowUIPanel = false;
            priceId = 3010;
            priceCount = 1000;
            itemType = ItemTypeStaticEnum.Shield;
            BuyItem();
            
        }

    }

    private IEnumerator WaitMinutes(float seconds,string type)
    {
        if (type == "wing")
        {
            float usedTime = 0f;
            while (usedTime < seconds)
            {
                usedTime += Time.deltaTime;
                yield return null;
            }

            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.WingSkillId);

            PlayerSession.getInstance().IsGetWing = true;
        }
        else if (type == "doubleGoldCoin")
        {
            float usedTime = 0f;
            while (usedTime < seconds)
            {
                usedTime += Time.deltaTime;
                yield return null;
            }

            PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.DoubleGoldCoinSkillId);
        }
    }

    /// <summary>
    /// Handles a wing tap. Spending a stocked wing hides the button, and 0.2 seconds later
    /// InvokeWingButton moves the camera and releases the skill. The timer bar starts afterwards,
    /// from LateUpdate seeing IsGetWing.
    /// </summary>
    private void WingButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        // A purchase still open through BuyItem leaves IsDuanDaiBuyItem above 0. That blocks this
        // button until a successful buy resets it to 0.
        if (PlayerSession.getInstance().IsDuanDaiBuyItem > 0) return;
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die) return;

        ItemModel item = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().WingtItemId);
        if (item.getCount() > 0)
        {
            BuyAndRechargeUtil.SaveItem(item.id, -1);
            UpdateWingNumLabel(item.getCount());

            // Invoke finds the method by its name string, so renaming InvokeWingButton silently
            // stops the wing from being released.
            Invoke("InvokeWingButton", 0.2f);
            // Hiding the button right away prevents a second tap during the 0.2-second delay and
            // while the wing runs.
            wingButton.gameObject.SetActive(false);
            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.Aircraft, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);
        }
        else
        {
            GamePlay.main.GamePause(true);
            PlayerSession.getInstance().IsShowUIPanel = false;
            priceId = 3011;
            priceCount = 2;
            itemType = ItemTypeStaticEnum.Aircraft;
            BuyItem();
        }
    }

    
    /// <summary>
    /// Finishes a purchase using priceId, priceCount and itemType. It counts each attempt in
    /// IsDuanDaiBuyItem and passes itself to BuyAndRechargeUtil.Buy as a callback. When Buy returns
    /// true, it applies the item as a stocked tap would, resumes the game, restores IsShowUIPanel,
    /// shows alert text 12009 and resets the counter to 0. When Buy returns false, the game stays
    /// paused and the panel stays blocked.
    /// </summary>
    private void BuyItem()
    {
        PlayerSession.getInstance().IsDuanDaiBuyItem++;
        if (BuyAndRechargeUtil.Buy(priceId, priceCount,BuyItem))
        {
            // Shield and magnet purchases take effect at once and count both the buy and use
            // quests here. Wing and double-coin purchases count only the buy quest here; their use
            // quest follows in the delayed Invoke method.
            switch (itemType)
            { 
                case ItemTypeStaticEnum.Aircraft:
                    Invoke("InvokeWingButton", 0.2f);
                    DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_FeiXingQi, 1);
                    wingButton.gameObject.SetActive(false);
                    break;
                case ItemTypeStaticEnum.DoubleGoldCoin:
                    Invoke("InvokeDoubleGoldCoinButton", 0.2f);
                    DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_ShuangBeiXingXing, 1);
                    doubleGoldCoinButton.gameObject.SetActive(false);
                    break;
                case ItemTypeStaticEnum.Shield:
                    StartCoroutine(UpdateLife("shield"));

                    if (PlayerSession.getInstance().NowActivityId == 0)
                    {
                        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_HuDun, 1);
                        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType,DailyQuestType.ItemUseType_HuDun,1);
                    }

                    PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
                    break;
                case ItemTypeStaticEnum.VacuumCleaner:
                    StartCoroutine(UpdateLife("magnet"));
                    if (PlayerSession.getInstance().NowActivityId == 0)
                    {
                        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemBuyType, DailyQuestType.ItemBuyType_XiChenQi, 1);
                        DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_XiChenQi, 1);
                    }

                    PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.MangetSkillId);
                    break;
                default:
                    break;
            }

            // Resuming the game, restoring IsShowUIPanel and resetting the counter all happen only
            // when Buy has returned true.
            GamePlay.main.GamePause(false);
            PlayerSession.getInstance().IsShowUIPanel = true;

            AlertTextModel text = ConfigContext.GetInstance().GetAlertTextById(12009);
            Alert.ShowSingle(text.getText(), text.getTime());

            PlayerSession.getInstance().IsDuanDaiBuyItem = 0;
        }
    }

    /// <summary>
    /// Runs 0.2 seconds after a wing is spent or bought. Raising IsGetWing is what makes the next
    /// LateUpdate start the wing timer bar.
    /// </summary>
    private void InvokeWingButton()
    {
        PlayerSession.getInstance().heroMoveController.NotifyMoveCamera(RunPositions.air);

        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_FeiXingQi, 1);
        }

        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.WingSkillId);

        PlayerSession.getInstance().IsGetWing = true;
    }

    /// <summary>
    /// Handles a double-coin tap like the wing handler: it spends an item, hides the button, then
    /// calls InvokeDoubleGoldCoinButton after 0.2 seconds. Without stock, it starts a purchase.
    /// </summary>
    private void DoubleGoldCoinButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        if (PlayerSession.getInstance().IsDuanDaiBuyItem > 0) return;
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die) return;

        ItemModel item = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().DoubleGoldCoinItemId);
        if (item.getCount() > 0)
        {
            BuyAndRechargeUtil.SaveItem(item.id, -1);
            UpdateDoubleGoldCoinNumLabel(item.getCount());

            Invoke("InvokeDoubleGoldCoinButton", 0.2f);
            doubleGoldCoinButton.gameObject.SetActive(false);

            DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Consume, ItemTypeStaticEnum.DoubleGoldCoin, string.Empty, 1, 0, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.CombatConsume);
        }
        else
        {
            GamePlay.main.GamePause(true);
            PlayerSession.getInstance().IsShowUIPanel = false;
            priceId = 3011;
            priceCount = 4;
            itemType = ItemTypeStaticEnum.DoubleGoldCoin;
            BuyItem();
        }


    }

    /// <summary>
    /// Releases the double-coin skill after the delay and enables starAnimator. Nothing in this
    /// class disables starAnimator again.
    /// </summary>
    private void InvokeDoubleGoldCoinButton()
    {
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.ItemUseType, DailyQuestType.ItemUseType_ShuangBeiXingXing, 1);
        }


        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.DoubleGoldCoinSkillId);

        starAnimator.enabled = true;
    }

    /// <summary>
    /// Pauses, shows the pause popup and reports the distance run so far. It then clears
    /// IsShowUIPanel so the other buttons ignore taps while the popup is open.
    /// </summary>
    private void PauseButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        if (!PlayerSession.getInstance().IsShowUIPanel || PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die) return;

        GamePlay.main.GamePause(true);
        PopViewGamePlayControl.getInstance().ShowEveryDayDutyPop();
        DataEyeEvent.GetInstance().EndlessLevelRunDistanceOnPausePop(PlayerSession.getInstance().PlayDistance);//暂停窗口的结算
        PlayerSession.getInstance().IsShowUIPanel = false;
    }

    public void setCoolDownLabelActive(bool active)
    {
        coolDownLabel.gameObject.SetActive(active);
    }

    public void UpdateCoolDownLabel(int count)
    {
        coolDownLabel.text = count.ToString();
    }

    public void UpdateMengetNumLabel(int count)
    {
        mengetNumLabel.text = count.ToString();
    }

    public void UpdateWingNumLabel(int count)
    {
        wingNumLabel.text = count.ToString();
    }

    public void UpdateDoubleGoldCoinNumLabel(int count)
    {
        doubleGoldCoinNumLabel.text = count.ToString();
    }

    public void UpdateShieldNumLabel(int count)
    {
        shieldNumLabel.text = count.ToString();
    }

    public void UpdateScoreLabel(int count)
    {
        scoreLabel.text = count.ToString();
    }

    public void UpdateStarLabel(int count)
    {
        starLabel.text = count.ToString();
    }

    //更新挑战赛 
    public void UpdateActivityShowNum(string count)
    {
        // One label serves both activity displays: the coin count for GetStar, or the whole
        // seconds remaining for the timed activities.
        activityNumLabel.text = count;
    }

    public void UpdateRedBagLabel(int count)
    {
    }

    /// <summary>
    /// Per-frame refresh, run after all Update calls. It is also the handshake point for item
    /// timers: other code raises IsGetWing, IsGetMagent or IsGetShield, and this method clears each
    /// flag before starting the matching timer, so one raise starts one timer.
    /// </summary>
    void LateUpdate()
    {
        if (isChangeScore)
        {
            UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore());
            UpdateStarLabel(PlayerSession.getInstance().GetPlayGoldCoins());
            redBagLabel.text = PlayerSession.getInstance().GetRedBagCount().ToString();
            boxLabel.text = PlayerSession.getInstance().GetGoldBoxCount().ToString();
            //满足条件是最高分数
            if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.MaxCount)
            {
                // Beating the all-time MaxCount switches to the new-record title and shows the
                // live score. Beating only today's best shows the history title with MaxCount.
                // Example: with MaxCount 900 and today's best 400, a score of 500 shows history
                // 900, and a score of 901 shows new record 901.
                newHighScoreTitle.SetActive(true);
                historyHighScoreTitle.SetActive(false);
                todayHighScoreTitle.SetActive(false);
                maxScoreRecordLable.text = PlayerSession.getInstance().GetPlayScore().ToString();
            }//当前分数值比 历史最高分数低  比今日最高分数值高  那么就是历史最高分数
            else if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.TodayHighScore)
            {
                historyHighScoreTitle.SetActive(true);
                todayHighScoreTitle.SetActive(false);
                maxScoreRecordLable.text = PlayerSession.getInstance().PlayerInfo.MaxCount.ToString();
            }
        }
        if (isShowActivityStars)
        {
            UpdateActivityShowNum(PlayerSession.getInstance().PlayActivityGoldCoins.ToString());
        }

        if (isShowRemainTime && PlayerSession.getInstance().RemainTime >= 0)
        {
            // ToString then Split('.') keeps only the whole seconds: 12.75 becomes "12", and 3
            // stays "3". Negative values are skipped by the condition above, so the last number
            // stays shown.
            string[] remainTimeParts = PlayerSession.getInstance().RemainTime.ToString().Split('.');
            UpdateActivityShowNum(remainTimeParts[0]);
        }

        // Clearing isBossWarActivity first means the coroutine starts once, even though
        // IsStartBossWar stays raised until the countdown ends.
        if (isBossWarActivity && PlayerSession.getInstance().IsStartBossWar)
        {
            isBossWarActivity = false;
            StartCoroutine("BossWarCountDown");
        }

        if (PlayerSession.getInstance().IsGetWing)
        {
            PlayerSession.getInstance().IsGetWing = false;
            StartCoroutine(UpdateLife("wing"));
        }

        if (PlayerSession.getInstance().IsGetMagent)
        {
            PlayerSession.getInstance().IsGetMagent = false;
            StartCoroutine(UpdateLife("magnet"));
        }

        if (PlayerSession.getInstance().IsGetShield)
        {
            PlayerSession.getInstance().IsGetShield = false;
            StartCoroutine(UpdateLife("shield"));
        }
    }
    /// <summary>
    /// Fills bossLevelProgress from 0 to 1 over bossTime, then lowers IsStartBossWar. It adds a
    /// fixed 0.012 per unpaused frame rather than Time.deltaTime, so progress follows the frame
    /// count: a bossTime of 6 takes 500 unpaused frames.
    /// </summary>
    private IEnumerator BossWarCountDown()
    {
        float usedTime = 0f;
        while (usedTime < bossTime)
        {
            // Paused frames still redraw the bar but add no time.
            if (GamePlay.main.gameStatus != GameStatusEnum.Pause)
            {
                usedTime += 0.012f;
            }
            bossLevelProgress.value = usedTime / bossTime;
            yield return null;
        }

        PlayerSession.getInstance().IsStartBossWar = false;
    }

    /// <summary>
    /// Shows the first heroHP icons and hides the rest. With heroHP 2 and five icons, indices 0 and
    /// 1 show; an HP above the array length shows them all.
    /// </summary>
    public void UpdateHP()
    {
        for (int i = 0; i < heroHPObjects.Length; i++)
        {
            if (i < PlayerSession.getInstance().heroController.heroHP)
            {
                heroHPObjects[i].gameObject.SetActive(true);
            }
            else
            {
                heroHPObjects[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The outline count is the HP for the current FullLv, plus 1 when the selected clothes'
    /// getAddHp() returns exactly 1. For example, a level HP of 3 with such clothes shows four
    /// outlines.
    /// </summary>
    public void UpdateKongXinHp()
    {
        HeroLvModel heroLvModel = ConfigContext.GetInstance().GetHeroLvByLv(PlayerSession.getInstance().FullLv);
        HeroModel heroModel = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
        ClothesModel clotheModel = ConfigContext.GetInstance().GetClothesModelById(heroModel.NowSelectClothesId);
        int hp = heroLvModel.HP;
        if (clotheModel.getAddHp() == 1)
        {
            hp += 1;
        }
        for (int i = 0; i < heroKongXinHPObjects.Length; i++)
        {
            if (i < hp)
            {
                heroKongXinHPObjects[i].gameObject.SetActive(true);
            }
            else
            {
                heroKongXinHPObjects[i].gameObject.SetActive(false);
            }
        }
    }

    public void StartCountDown()
    {
        countDown.gameObject.SetActive(true);
    }

    /// <summary>
    /// Activity id 0 hides the title and unit labels; any other id fills them from that activity's
    /// configuration.
    /// </summary>
    public void OnChangeActivityName()
    {
        int activityId = PlayerSession.getInstance().NowActivityId;
        if (activityId != 0)
        {
            ActivityModel activityModel = ConfigContext.GetInstance().GetActivityById(activityId);
            activityTile1.gameObject.SetActive(true);
            activityTile1.text = activityModel.getTile1();
            activityUnit.gameObject.SetActive(true);
            activityUnit.text = activityModel.getUnit();
        }
        else
        {
            activityTile1.gameObject.SetActive(false);
            activityUnit.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The coroutine is started by name so that StopCoroutine by name can cancel a pending one. A
    /// second call within 1.5 seconds restarts the delay instead of opening two result popups.
    /// </summary>
    public void OnActivityFinished(bool isVictory)
    {
        StopCoroutine("ShowResultPanel");
        StartCoroutine("ShowResultPanel", isVictory);
        
    }

    IEnumerator ShowResultPanel(bool isVictory)
    {
        // WaitForSeconds follows scaled time, so the delay lengthens as Time.timeScale drops.
        yield return new WaitForSeconds(1.5f);
        PlayerSession.getInstance().heroMoveController.StopMove();
        GamePlay.main.ActivityOver();
        PlayerSession.getInstance().IsShowUIPanel = false;
        if (isVictory)
        {
            PopViewGamePlayControl.getInstance().ShowVictoryPop();
            DataEyeEvent.GetInstance().FinishBossLevelPlayerCount();
        }
        else
        {
            PopViewGamePlayControl.getInstance().ShowFailurePop();
            DataEyeEvent.GetInstance().BossLevelFailureTimes();
            Debug.Log("______---");
        }

        // Cleared last, after the popup has been shown.
        PlayerSession.getInstance().IsFinishActivity = false;
    }

    //血量角色挂了
    public void OnActivityDie()
    {
        // Stops movement, freezes time, pauses the game and blocks the panel. It then shows the
        // failure popup and reports the run time and the failure.
        PlayerSession.getInstance().heroMoveController.StopMove();
        Time.timeScale = 0f;
        GamePlay.main.GamePause(true);
        PlayerSession.getInstance().IsShowUIPanel = false;
        PopViewGamePlayControl.getInstance().ShowFailurePop();
        DataEyeEvent.GetInstance().BossLevelRunTime((int)GamePlay.main.bossLevelGameTime());
        DataEyeEvent.GetInstance().BossLevelFailureTimes();
    }


    /// <summary>
    /// Chooses the starting record shown beside the score: the all-time MaxCount while today's best
    /// is still 0, otherwise today's best. LateUpdate replaces it once the live score passes either
    /// value.
    /// </summary>
    public void MaxScoreRecord()
    {
        if (PlayerSession.getInstance().PlayerInfo.TodayHighScore == 0)
        {
            historyHighScoreTitle.SetActive(true);
            maxScoreRecordLable.text = PlayerSession.getInstance().PlayerInfo.MaxCount.ToString();
        }
        else
        {
            todayHighScoreTitle.SetActive(true);
            maxScoreRecordLable.text = PlayerSession.getInstance().PlayerInfo.TodayHighScore.ToString();
        }
    }

    /// <summary>
    /// Shows the two anchors and the flash buttons. While isFirstShowItemIcon is true, the magnet
    /// and shield buttons shake if their stock is 0. If either shakes, that call clears
    /// isFirstShowItemIcon, and ShowItemsCount takes over later updates.
    /// </summary>
    public void SetActiveControl()
    {
        anchor1.SetActive(true);
        anchor2.SetActive(true);

        GetComponent<FlashStarAndWing>().ShowFlashStarAndWingButton();


        ItemModel mengetItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().MengetItemId);
        ItemModel shieldItem = PlayerSession.getInstance().GetItemModelById(PlayerSession.getInstance().ShieldItemId);

        if (isFirstShowItemIcon)
        {
            if (mengetItem.getCount() == 0)
            {
                StartShakeAnimator(ItemTypeStaticEnum.VacuumCleaner, true);
            }

            if (shieldItem.getCount() == 0)
            {
                StartShakeAnimator(ItemTypeStaticEnum.Shield, true);
            }
        }
    }

    /// <summary>
    /// Enables or disables the shake animator for the shield or magnet button; other item types are
    /// ignored. Every call clears isFirstShowItemIcon, even when the animator's object is inactive
    /// and nothing else changes.
    /// </summary>
    private void StartShakeAnimator(ItemTypeStaticEnum itemtype,bool shake)
    {
        isFirstShowItemIcon = false;
        switch (itemtype)
        { 
            case ItemTypeStaticEnum.Shield:
                if (shake == true )
                {
                    if (ShiedShakAnimator.gameObject.activeSelf)
                    {
                        ShiedShakAnimator.enabled = true;
                    }

                }
                else
                {
                    if (ShiedShakAnimator.gameObject.activeSelf)
                    {
                        ShiedShakAnimator.enabled = false;
                    }
                }
                break;
            case ItemTypeStaticEnum.VacuumCleaner:
                if (shake == true)
                {
                    if (MangetShakAnimator.gameObject.activeSelf)
                    {
                        MangetShakAnimator.enabled = true;
                    }
                }
                else
                {
                    if (MangetShakAnimator.gameObject.activeSelf)
                    {
                        MangetShakAnimator.enabled = false;
                    }
                }
                break;
            
        
        }
    }

    public void FlashHurt()
    {
       
    }

    void InvokeFlashHurt()
    {
        flashHurtAnimator.SetBool("isFlashHurt", false);
    }


    /// <summary>
    /// Plays a short pickup animation for a gold box or red bag. Cancelling the pending stop before
    /// scheduling a new one lets repeated pickups extend the animation: pickups at 0 and 0.3
    /// seconds stop it at 0.8 seconds.
    /// </summary>
    public void GamePlayPanelPlayGetCollectionAnimation(FlyItemTypeEnum type)
    {
        switch (type)
        {
            case FlyItemTypeEnum.GoldBox:

                if (getGoldBoxAnimator.gameObject.activeSelf)
                {
                    getGoldBoxAnimator.enabled = true;
                    CancelInvoke("StopGoldBoxAnimation");
                    Invoke("StopGoldBoxAnimation", 0.5f);
                }
                break;
            case FlyItemTypeEnum.RedBag:
                if (getRedBagAnimator.gameObject.activeSelf)
                {
                    getRedBagAnimator.enabled = true;
                    CancelInvoke("StopRedBagAnimation");
                    Invoke("StopRedBagAnimation", 0.5f);
                }
                break;
        }
    }

    /// <summary>
    /// Start calls this once so the animator begins disabled; afterwards it runs through Invoke
    /// after a pickup.
    /// </summary>
    void StopRedBagAnimation()
    {
        if (getRedBagAnimator.gameObject.activeSelf)
        {
            getRedBagAnimator.enabled = false;
        }
    }

    void StopGoldBoxAnimation()
    {
        if (getGoldBoxAnimator.gameObject.activeSelf)
        {
            getGoldBoxAnimator.enabled = false;
        }
    }
}
