using UnityEngine;

/// <summary>
/// The main menu's guide for a new player: a pointer shows the first step not yet done, the start
/// button, then after a run the upgrade, then the lucky draw in the shop. Each step is saved as
/// done where its button is used.
/// </summary>
public class MainMenuGuide : MonoBehaviour
{
	public GameObject startGameGuide;

	public GameObject activityGuide;

	public GameObject luckDrawGuide;

	/// <summary>
	/// Set in Awake; GetInstance returns null before that.
	/// </summary>
	private static MainMenuGuide instance = null;

	public static MainMenuGuide GetInstance()
	{
		return instance;
	}

	private void Awake()
	{
		instance = this;
	}

	public void ShowMenuGuide()
	{
		PlayerInfoModel info = PlayerSession.getInstance().PlayerInfo;
		startGameGuide.SetActive(info.IsFinishStartGameGuide == 0);
		activityGuide.SetActive(info.IsFinishStartGameGuide == 1 && info.IsFinishActivityGuide == 0);
		luckDrawGuide.SetActive(info.IsFinishStartGameGuide == 1 && info.IsFinishActivityGuide == 1 && info.IsFinishLuckDrawGuide == 0);
	}

	public void Activity()
	{
		activityGuide.SetActive(true);
	}

	/// <summary>
	/// The upgrade step is done; the next step shows when the guide is shown again.
	/// </summary>
	public void ResetActivity()
	{
		activityGuide.SetActive(false);
	}

	public void ResetLuckDraw()
	{
		luckDrawGuide.SetActive(false);
	}
}
