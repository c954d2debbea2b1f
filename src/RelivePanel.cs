/*
 * Revive offer that shows the current score and gold, with revive, close and upgrade buttons.
 * Revive always goes through the SMS purchase. On success, the panel hides, the relive skill
 * fires, boss items are removed and a countdown is requested. Three seconds later the hero gets
 * the paper airplane skill, resumes running and is marked alive. Close swaps this panel for the
 * game over panel.
 */
using UnityEngine;

public class RelivePanel : MonoBehaviour
{
	public Transform reliveButton;
	public Transform homeButton;
	public Transform closeButton;
	public Transform upgradeButton;
	
	public UISprite doubleGoldCoinSprite;
	public UISprite doubleScoreSprite;
	
	public UILabel scoreLabel;
	public UILabel coldCoinLabel;
	
	// Use this for initialization
	void Start ()
    {
		UIEventListener.Get(reliveButton.gameObject).onClick  += ReliveButtonHandler;
		UIEventListener.Get(closeButton.gameObject).onClick   += CloseButtonHandler;
		UIEventListener.Get(upgradeButton.gameObject).onClick += UpgradeButtonHandler;
	}
	
	void OnEnable()
    {
		UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore());
		UpdateCoinGoldLabel(PlayerSession.getInstance().GetPlayGoldCoins());
	}
	
	void ReliveButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		// The purchase is requested on every platform, and only the success callback revives the
		// hero.
		AndroidSDKManager.GetInstance().SMSBuyItems(SMSItemType.RELIVE,
		                                                SMSRelieveSuccess,
		                                                SMSRelieveFail,
		                                                0);
	}
    /// <summary>
    /// relieve
    /// </summary>
    /// <param name="nullId"></param>
    public void SMSRelieveSuccess(int nullId)
    {
		ReadyRelive();
		Debug.Log("SMS Relive!!");
    }

	/// <summary>
	/// A failed purchase only logs, and the panel stays open.
	/// </summary>
	public void SMSRelieveFail(int nullId){
		Debug.Log("SMS Relive false ");
	}

    void ReadyRelive()
    {
        GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel);

        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.ReliveSkillId);
		PlayerSession.getInstance().heroController.DistroyBossItem();
        NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.StartCountDown, null);
        // Invoke runs on scaled time, so the 3-second delay stretches or stops with the time
        // scale.
        Invoke("Relive",3);
    }
    
    void Relive()
    {
        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.PaperAirplaneSkillId);
        GamePlay.main.PlayHeroRun();
		// Live is set only after the skill and the run restart are issued.
		PlayerSession.getInstance().heroController.heroLiveStatus = HeroLiveStatus.Live;
    }
    
    void CloseButtonHandler(GameObject go)
    {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel);
        GamePlayPanelController.getInstance().DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.GameOverPanel);
    }
    
    void UpgradeButtonHandler(GameObject go)
    {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        BuyAndRechargeUtil.FullLvUp(UpgradeUIEnum.Relieve);
    }
    
    public void UpdateScoreLabel(int count)
    {
        // GoldCoinStep equal to 2 toggles both the double-score and double-gold badges.
        if (PlayerSession.getInstance().GoldCoinStep == 2)
        {
			doubleScoreSprite.gameObject.SetActive(true);
		} else {
			doubleScoreSprite.gameObject.SetActive(false);
		}
		scoreLabel.text = count.ToString();
	}
	
	public void UpdateCoinGoldLabel(int count)
    {
        if (PlayerSession.getInstance().GoldCoinStep == 2) 
        {
			doubleGoldCoinSprite.gameObject.SetActive(true);
		} else {
			doubleGoldCoinSprite.gameObject.SetActive(false);
		}
        coldCoinLabel.text = count.ToString();
	}
}
