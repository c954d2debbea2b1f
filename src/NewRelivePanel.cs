/*
 * Drives the revive offer shown after the hero dies. Each time the panel is enabled, a five-second
 * countdown starts; if it ends without a revive, the player is sent to the gold box or settlement
 * screen. On Android the normal and super revive buttons go through an SMS purchase, and on other
 * platforms they succeed directly. Success hides the panel, revives the hero and requests a new
 * countdown from PopViewGamePlayControl. Its CountDownHandler event, subscribed in Start, then
 * restores the hero with the matching bonuses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewRelivePanel : MonoBehaviour
{
	public Transform reliveButton;
    public Transform superReliveButton;
    public UILabel countDownLabel;
	public GameObject heroUpgradeButton;
    public Transform closeButton;
    public UILabel reliveLabel;

    /// <summary>
    /// ReadyRelive sets this flag. TimeCountDown checks it so that a revived player is not sent to
    /// game over when the countdown ends.
    /// </summary>
    bool isRelieved;
	// Use this for initialization
	void Start ()
    {
		UIEventListener.Get(reliveButton.gameObject).onClick  += ReliveButtonHandler;
        UIEventListener.Get(superReliveButton.gameObject).onClick += SuperReliveButtonHandler;
        UIEventListener.Get(heroUpgradeButton).onClick += HeroUpgradeButtonHandler;
        UIEventListener.Get(closeButton.gameObject).onClick += CloseButtonHandler;
        PopViewGamePlayControl.getInstance().CountDownHandler += NewRelivePanel_CountDownHandler;
        reliveLabel.text = "继续游戏";
	}

	void OnEnable()
    {
        isRelieved = false;
        // OnEnable runs each time the panel is shown, so every showing gets a fresh flag and a
        // fresh 5-second countdown.
        StartCoroutine(TimeCountDown(5));
	}
    /// <summary>
    /// 倒计时
    /// </summary>
    /// <returns></returns>
	IEnumerator TimeCountDown(int count)
	{
		float endTime = 0;
		countDownLabel.text = endTime.ToString();

        // The countdown uses scaled deltaTime, so it halts while the time scale is 0. With count
        // 5, the label reads 5 during the first second and 4 at 1.2 s, and the loop exits once 5 s
        // have accumulated.
        while (endTime < count)
		{
			endTime += Time.deltaTime;	
			countDownLabel.text = (count - Mathf.FloorToInt(endTime)).ToString();
			yield return null;
		}
		//掏钱复活失败.
        if (!isRelieved)
        {
            JumpToGameOverPanel();
		}	
	}
    /// <summary>
    /// heros
    /// </summary>
    /// <param name="go"></param>
	void HeroUpgradeButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PopViewGamePlayControl.getInstance().ShowUpgradePop();
	}
    /// <summary>
    /// relieve button
    /// </summary>
    /// <param name="go"></param>
	void ReliveButtonHandler(GameObject go)
	{
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        if (Application.platform == RuntimePlatform.Android)
        {
            // The game is paused while the purchase is pending. The fail callback restores the
            // time scale.
            GamePlay.main.GamePause(true);

            MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
            AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.RELIVE,
                SMSRelieveSuccess, //relive
                SMSRelieveFail,
                0);
        }
        else
        {
            // On other platforms the purchase is skipped, and the success callback is called with
            // 0.
            SMSRelieveSuccess(0);
        }
	}

    void SuperReliveButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        if (Application.platform == RuntimePlatform.Android)
        {
            GamePlay.main.GamePause(true);

            MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
            AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.SUPER_RELIVE,
                SMSSuperRelieveSuccess, //relive
                SMSRelieveFail,
                0);
        }
        else
        {
            SMSSuperRelieveSuccess(0);
        }
    }

    /// <summary>
    /// relieve
    /// </summary>
    /// <param name="nullId"></param>
    public void SMSRelieveSuccess(int nullId)
    {
        HTLController.main.CanelWalkHTL();
        StartCoroutine("ReadyRelive", false);
		PlayerSession.getInstance().setGoldCoins(1000);
        //复活次数增加.
        DataEyeEvent.GetInstance().ContinueGameTimes();
        //复活次数.
        PlayerSession.getInstance().IsReviveTimes ++;
        MusicManager.GetInstance().OpenAllAudioSource();

    }

    public void SMSSuperRelieveSuccess(int nullId)
    {
        HTLController.main.CanelWalkHTL();
        StartCoroutine("ReadyRelive", true);
        PlayerSession.getInstance().setGoldCoins(1000);
        //复活次数增加.
        DataEyeEvent.GetInstance().SuperReviveTimes();
        //复活次数.
        PlayerSession.getInstance().IsReviveTimes++;
        MusicManager.GetInstance().OpenAllAudioSource();

    }

	public void SMSRelieveFail(int nullId)
    {
        // Undoes the pause set by the button handlers, so the scaled countdown resumes and can
        // still run out into game over.
        Time.timeScale = 1;
        MusicManager.GetInstance().OpenAllAudioSource();
		Debug.Log("SMS Relive false ");
	}
     /// <summary>
    /// relive handler
    /// </summary>
    /// <param name="isSuperRelive"></param>
    /// <returns></returns>
    IEnumerator ReadyRelive(bool isSuperRelive)
    {
        isRelieved = true;
        // Deactivating the panel also stops its running coroutines, including TimeCountDown.
        // isRelieved is set first as a second guard.
        gameObject.SetActive(false);
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ReliveSkillId);
        PlayerSession.getInstance().heroController.DistroyBossItem();

        PlayerSession.getInstance().heroMoveController.RestartGamePlay();
        PlayerSession.getInstance().heroMoveController.Reset();
        PopViewGamePlayControl.getInstance().StartNewCountDown(isSuperRelive);
        yield return null;
    }

    private void NewRelivePanel_CountDownHandler(bool isSuperRelive)
    {
        // true gives shield, life and super magnet. false gives shield and life only.
        if (isSuperRelive)
        {
            SuperRelive();
        }
        else
        {
            Relive();
        }
    }

    private void Relive()
    {
        //倒计时结束.
        PlayerSession.getInstance().heroController.heroLiveStatus = HeroLiveStatus.Live;
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
        GamePlay.main.PlayHeroRun();
    }

    private void SuperRelive()
    {
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);
        PlayerSession.getInstance().heroController.heroLiveStatus = HeroLiveStatus.Live;
        //增加超级磁铁效果
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.SuperMagnetSkillId);
        GamePlay.main.PlayHeroRun();
    }

    void CloseButtonHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        JumpToGameOverPanel();

    }

    private void JumpToGameOverPanel()
    {
        GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel);
        // With at least one gold box, the gold box screen is shown instead of settlement.
        if (PlayerSession.getInstance().GetGoldBoxCount() >= 1)
        {
            PlayerSession.getInstance().goldBoxController.ShowGoldBoxGameObjcet();
        }
        else
        {
            PopViewGamePlayControl.getInstance().CloseRevivePop();
            PopViewGamePlayControl.getInstance().ShowSettlementPop();
        }
        HTLController.main.StopWalkHTL();
    }
}
