using UnityEngine;

/// <summary>
/// The challenge level's victory pop: the prize plates flash round (AnimationEvent counts the laps)
/// until one is chosen; home goes back to the menu, as the failure pop's home button does.
/// </summary>
public class ActivitySuccessPanel : MonoBehaviour
{
	public Transform homeButton;

	/// <summary>
	/// Laps the flashing has made before a prize was chosen.
	/// </summary>
	public int circleTimes;

	public bool haveSelectPrize;

	private void Start()
	{
		UIEventListener.Get(homeButton.gameObject).onClick += HomeButtonHandler;
	}

	/// <summary>
	/// Each showing draws anew.
	/// </summary>
	private void OnEnable()
	{
		circleTimes = 0;
		haveSelectPrize = false;
	}

	private void HomeButtonHandler(GameObject go)
	{
		GamePlay.main.GamePause(false);
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PlayerSession.getInstance().IsFromGamePlayToMainMenu = true;
		Time.timeScale = 1;
		PlayerSession.getInstance().heroMoveController.RestartGamePlay();
		PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
		PlayerSession.getInstance().ResetSessionData();
		Invoke("LoadLevel", 0.3f);
	}

	private void LoadLevel()
	{
		LoadingController.Instance.SwitchLevel("Menu", false);
	}
}
