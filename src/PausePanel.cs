/*
 * Pause popup that shows the current score, gold and distance each time it opens, with buttons to
 * continue or return to the menu. Continue hides the panel and asks the gameplay panel controller
 * to start the resume countdown. Home saves the score records, resets the session and loads the
 * Menu level after a short delay.
 */
using UnityEngine;

public class PausePanel : GameBasePanel 
{
	public Transform continueButton;
	public Transform homeButton;
	public UISprite doubleGoldCoinSprite;
	public UISprite doubleScoreSprite;
	public UILabel scoreLabel;
	public UILabel coldCoinLabel;
	public UILabel distanceLabel;
	
	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(continueButton.gameObject).onClick += ContinueButtonHandler;
		UIEventListener.Get(homeButton.gameObject).onClick += HomeButtonButtonHandler;
	}
	
	void OnEnable()
	{
		UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore());
		UpdateCoinGoldLabel(PlayerSession.getInstance().GetPlayGoldCoins());
		UpdateDistanceLabel(PlayerSession.getInstance().PlayDistance);
	}
	
	void ContinueButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().OpenAllAudioSource();
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		GamePlayPanelController.getInstance().HidePopup(GamePlayPanelController.GamePlayUIPanelEnum.PausePanel);
		NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.StartCountDown, null);
	}
	
	void HomeButtonButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().OpenAllAudioSource();
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		// The time scale is restored before Invoke, because Invoke runs on scaled time and would
		// not fire while the game is paused.
		Time.timeScale = 1;
        PlayerSession.getInstance().heroMoveController.RestartGamePlay();

		// The scores are saved before the session data is reset a few lines below.
		PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
		PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());

        PlayerSession.getInstance().ResetSessionData();
		Invoke("LoadLevel",0.3f);
	}
	void LoadLevel()
	{
		LoadingController.Instance.SwitchLevel("Menu", false);
	}
	
	public void UpdateScoreLabel(int count)
	{
        // The double-score badge also follows GoldCoinStep and is shown only when it equals 2.
        if (PlayerSession.getInstance().GoldCoinStep == 2) {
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
	
	public void UpdateDistanceLabel(int count)
	{
		distanceLabel.text = count.ToString();
	}
	
}
