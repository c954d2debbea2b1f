/*
 * Runs the end-of-run settlement screen. Each time the screen is enabled, it passes the hero's
 * score and coin bonuses to PlayerSession and resets session data. It then counts the score and
 * coin labels up, fills the high-score labels and the hero icon, and in main mode may open one
 * promotional or achievement popup. Awake wires the buttons: replay reloads PlayGame, the home and
 * market buttons save scores and return to Menu, and share swaps the buttons for a game icon until
 * ShareFinish. Count-ups run as coroutines that share one callback slot.
 */
using System;
using System.Collections;
using UnityEngine;

public class N115_Settlement : MonoBehaviour
{
	/// <summary>
	/// Receives the count-up's target value when the animation ends.
	/// </summary>
	public delegate void DoCountUpFinish(float count);

	public GameObject n115_OnceAgainButton;

	public GameObject n115_CloseButton;

	public GameObject n115_UpgradeButton;

	public GameObject n115_SuperMaketButton;

	public UILabel n115_ScoreLabel;

	public UILabel n115_StarLabel;

	public UILabel n115_RedBagLabel;

	public UILabel n115_HistoryHighScoreLable;

	public UILabel n115_TodayHighScoreLabel;

	public UILabel n115_DengJiJiaChengStarLabel;

	public GameObject highScoreIcon;

	public UISprite n115_HeroIcon;

	public UILabel doubleLabel;

	public GameObject doubleStarIcon;

	public UILabel addLabel;

	public GameObject upgrade;

	public GameObject superMaket;

	/// <summary>
	/// Coins before the level bonus is applied in OnEnable; used as the first count-up target and
	/// to derive the bonus amount shown separately.
	/// </summary>
	private float starNumBeforeBonus;

	public UILabel n115_UpgradeLabel;

	public GameObject n115_Buttons;

	public GameObject n115_GameIcon;

	public GameObject closeShare;

	/// <summary>
	/// Single shared slot holding the callback from the most recent count-up started with one;
	/// whichever CountUp coroutine ends first invokes it and clears it.
	/// </summary>
	public N115_Settlement.DoCountUpFinish myDoCountFinish;

	private void Awake()
	{
		// The market button shares the home handler, and the upgrade button starts a share.
		UIEventListener.Get(this.n115_OnceAgainButton).onClick += new UIEventListener.VoidDelegate(this.OnceAgainButtonHandler);
		UIEventListener.Get(this.n115_CloseButton).onClick += new UIEventListener.VoidDelegate(this.HomeButtonHandler);
		UIEventListener.Get(this.n115_SuperMaketButton).onClick += new UIEventListener.VoidDelegate(this.HomeButtonHandler);
		UIEventListener.Get(this.n115_UpgradeButton).onClick += new UIEventListener.VoidDelegate(this.WeiChatShareButtonHandler);
		UIEventListener.Get(this.closeShare).onClick += new UIEventListener.VoidDelegate(this.CloseShareHandler);
		this.n115_UpgradeLabel.text = "分享";
	}

	/// <summary>
	/// Runs on every enable, so the bonuses and session reset happen each time the screen is shown.
	/// starNumBeforeBonus must be read before setGoldCoins changes the coin total.
	/// </summary>
	private void OnEnable()
	{
		this.n115_Buttons.SetActive(true);
		this.n115_GameIcon.SetActive(false);
		this.addLabel.gameObject.SetActive(false);
		HeroModel heroModelById = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		PlayerSession.getInstance().setPlayScore(Convert.ToInt32(PlayerSession.getInstance().GetPlayScore() * (heroModelById.ScoreAddition - 1f)));
		HeroLvModel heroLvByLv = ConfigContext.GetInstance().GetHeroLvByLv(heroModelById.Level);
		this.starNumBeforeBonus = PlayerSession.getInstance().GetPlayGoldCoins();
		// The level bonus, GoldCoinAddition times the collected coins, is added to them; with 50
		// collected and an addition of 0.5, 75 are stored.
		PlayerSession.getInstance().setGoldCoins(Convert.ToInt32(PlayerSession.getInstance().GetPlayGoldCoins() * heroLvByLv.GoldCoinAddition));
		PlayerSession.getInstance().ResetSessionData();
		this.UpdateScoreLabel(PlayerSession.getInstance().GetPlayScore());
		this.UpdateCoinGoldLabel(PlayerSession.getInstance().GetPlayGoldCoins());
		this.UpdateMineGrade();
		this.UpdateHeroIcon();
		if (PlayerSession.getInstance().NowActivityId == 0)
		{
			ClothesModel clothesModelById = PlayerSession.getInstance().GetClothesModelById(MyParameter.myyMoRenClothesId);
			// At most one popup per enable, checked in order. The first popup appears when
			// TodayPlayGameTimes is 6, 12, 18 and so on, if that purchase flag is 0. The second
			// appears at 3, 9, 15 and so on, if the default clothes are locked. The third appears
			// when a newly finished achievement exists.
			if (PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes % 6 == 0 && PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes != 0 && PlayerSession.getInstance().PlayerInfo.IsBuyZhiZunDaoJuLiBao == 0)
			{
				PopViewGamePlayControl.getInstance().ShowLiBao(LiBaoZhuFuEnum.XinShouLiBao);
			}
			else if ((PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes - 3) % 6 == 0 && PlayerSession.getInstance().PlayerInfo.TodayPlayGameTimes != 0 && clothesModelById.IsUnLock == 0)
			{
				PopViewGamePlayControl.getInstance().ShowLiBao(LiBaoZhuFuEnum.MYYDaLiBao);
			}
			else if (PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
			{
				PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
				ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
			}
		}
	}

	/// <summary>
	/// Saves the score, reports the revive count only when it exceeds one, resets it, and switches
	/// to Menu 0.3 s later through Invoke.
	/// </summary>
	private void HomeButtonHandler(GameObject go)
	{
		PlayerSession.getInstance().IsFromGamePlayToMainMenu = true;
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
		PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());
		if (PlayerSession.getInstance().IsReviveTimes > 1)
		{
			DataEyeEvent.GetInstance().ContinueUseReviveTimes(PlayerSession.getInstance().IsReviveTimes);
		}
		PlayerSession.getInstance().IsReviveTimes = 0;
		base.Invoke("LoadLevel", 0.3f);
	}

	/// <summary>
	/// Restores normal time scale and sets activity id 0 so the next run starts in main mode, after
	/// saving scores and handling revives as the home button does.
	/// </summary>
	private void OnceAgainButtonHandler(GameObject go)
	{
		Time.timeScale = 1f;
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
		PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());
		PlayerSession.getInstance().NowActivityId = 0;
		if (PlayerSession.getInstance().IsReviveTimes > 1)
		{
			DataEyeEvent.GetInstance().ContinueUseReviveTimes(PlayerSession.getInstance().IsReviveTimes);
		}
		PlayerSession.getInstance().IsReviveTimes = 0;
		PlayerSession.getInstance().PlayGameTimes++;
		// Maps the selected hero id to its hero index; the xxx hero maps to 3 and the xhh hero to
		// 4.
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
		// The LoadingData object is detached to the scene root before the session is reset and
		// PlayGame is loaded.
		GameObject loadingDataGameObject = GameObject.Find("LoadingData");
		loadingDataGameObject.transform.parent = null;
		PlayerSession.getInstance().ResetDataInStarNewGame();
		SpecialSkillController.GetInstance().ChangeActiveSkill(PlayerSession.getInstance().selectHeroId);
		LoadingController.Instance.SwitchLevel("PlayGame", false);
	}

	/// <summary>
	/// The isCanShareNow flag blocks repeat taps until ShareFinish runs. While sharing, the game
	/// icon replaces the buttons. When the daily share prize has not been taken, the WeChat share
	/// path is used; otherwise a screen capture over the rectangle (0, 0, 1, 1) is shared.
	/// </summary>
	private void WeiChatShareButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		if (!PlayerSession.getInstance().isCanShareNow)
		{
			Debug.Log("return");
			return;
		}
		PlayerSession.getInstance().isCanShareNow = false;
		this.n115_Buttons.SetActive(false);
		this.n115_GameIcon.SetActive(true);
		if (PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0)
		{
			AndroidSDKManager.GetInstance().WeiChatShare(new AndroidSDKManager.ShareFinishDelegate(this.ShareFinish));
		}
		else
		{
			AndroidSDKManager.GetInstance().CaptureScreenAndShare(0f, 0f, 1f, 1f, new AndroidSDKManager.ShareFinishDelegate(this.ShareFinish));
		}
	}

	/// <summary>
	/// Closing the share view runs ShareFinish, restoring the buttons and the share flag.
	/// </summary>
	private void CloseShareHandler(GameObject go)
	{
		this.ShareFinish();
	}

	private void ShareFinish()
	{
		PlayerSession.getInstance().isCanShareNow = true;
		this.n115_Buttons.SetActive(true);
		this.n115_GameIcon.SetActive(false);
	}

	private void UpgradeButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PopViewGamePlayControl.getInstance().ShowUpgradePop();
	}

	private void SuperMaketButtonHandler(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PopViewGamePlayControl.getInstance().ShowSuperMaketPop();
	}

	private void LoadLevel()
	{
		LoadingController.Instance.SwitchLevel("Menu", false);
	}

	/// <summary>
	/// A zero score is written directly with no animation, so Finish is not called from this path.
	/// </summary>
	public void UpdateScoreLabel(int count)
	{
		if (count != 0)
		{
			this.UILabelStartCountUp(0f, count, 0.5f, 0f, this.n115_ScoreLabel, new N115_Settlement.DoCountUpFinish(this.Finish));
		}
		else
		{
			this.n115_ScoreLabel.text = count.ToString();
		}
	}

	/// <summary>
	/// The parameter is ignored; the high-score icon appears when the run's score beats the stored
	/// MaxCount.
	/// </summary>
	private void Finish(float count)
	{
		if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.MaxCount)
		{
			this.highScoreIcon.SetActive(true);
		}
	}

	/// <summary>
	/// Animates only up to the pre-bonus coins; the bonus part follows in UpdateCoinGoldLabelOver.
	/// With zero coins, addLabel is shown immediately without its text being set here.
	/// </summary>
	public void UpdateCoinGoldLabel(int count)
	{
		if (count != 0)
		{
			this.addLabel.gameObject.SetActive(false);
			this.UILabelStartCountUp(0f, this.starNumBeforeBonus, 0.5f, 0f, this.n115_StarLabel, new N115_Settlement.DoCountUpFinish(this.UpdateCoinGoldLabelOver));
		}
		else
		{
			this.addLabel.gameObject.SetActive(true);
			this.n115_StarLabel.text = count.ToString();
		}
	}

	private void UpdateCoinGoldLabelOver(float count)
	{
		// Called directly because the score count-up's Finish callback is replaced in the shared
		// slot when this coin count-up starts in the same OnEnable.
		this.Finish(0f);
		HeroModel heroModelById = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		HeroLvModel heroLvByLv = ConfigContext.GetInstance().GetHeroLvByLv(heroModelById.Level);
		// GoldCoinAddition of 0.5 shows "+50%".
		this.addLabel.text = "+" + heroLvByLv.GoldCoinAddition * 100f + "%";
		this.addLabel.gameObject.SetActive(true);
		if (PlayerSession.getInstance().GoldCoinStep == 2)
		{
			this.ShowDoubleStarIcon();
		}
		else
		{
			this.doubleStarIcon.SetActive(false);
		}
		// addLabel sits 20 units further right per digit of the coin total; 75 coins, two digits,
		// put it at x = 85.
		int length = PlayerSession.getInstance().GetPlayGoldCoins().ToString().Length;
		this.addLabel.gameObject.transform.localPosition = new Vector3(45f + length * 20f, this.addLabel.gameObject.transform.localPosition.y, this.addLabel.gameObject.transform.localPosition.z);
		// Counts the bonus after a 0.7 s delay; with 50 coins before and 75 after, this label
		// counts up to 25.
		this.UILabelStartCountUp(0f, PlayerSession.getInstance().GetPlayGoldCoins() - this.starNumBeforeBonus, 0.5f, 0.7f, this.n115_DengJiJiaChengStarLabel);
	}

	/// <summary>
	/// Places the double icon 20 units per digit from zero, so a three-digit total puts it at x =
	/// 60.
	/// </summary>
	private void ShowDoubleStarIcon()
	{
		int length = PlayerSession.getInstance().GetPlayGoldCoins().ToString().Length;
		this.doubleStarIcon.SetActive(true);
		this.doubleStarIcon.gameObject.transform.localPosition = new Vector3(0f + length * 20f, this.doubleStarIcon.gameObject.transform.localPosition.y, this.doubleStarIcon.gameObject.transform.localPosition.z);
	}

	/// <summary>
	/// Stores the callback in the shared slot, overwriting any callback still pending from another
	/// count-up.
	/// </summary>
	private void UILabelStartCountUp(float from, float to, float time, float delayTime, UILabel label, N115_Settlement.DoCountUpFinish doCountFinishFuc)
	{
		this.myDoCountFinish = doCountFinishFuc;
		base.StartCoroutine(this.CountUp(from, to, time, delayTime, label));
	}

	/// <summary>
	/// Sets no callback, but CountUp still invokes whatever callback is in the shared slot when it
	/// ends.
	/// </summary>
	private void UILabelStartCountUp(float from, float to, float time, float delayTime, UILabel label)
	{
		base.StartCoroutine(this.CountUp(from, to, time, delayTime, label));
	}

	/// <summary>
	/// Advances by 0.02 per frame rather than by elapsed time, so a time of 0.5 takes 25 frames
	/// whatever the frame rate. Intermediate values are floored, and the final text is the target
	/// float itself.
	/// </summary>
	private IEnumerator CountUp(float from, float to, float time, float delayTime, UILabel label)
	{
		yield return new WaitForSeconds(delayTime);
		float nowNum = 0f;
		float tp = 0f;
		while (tp < time)
		{
			nowNum = Mathf.Lerp(from, to, tp / time);
			label.text = Mathf.FloorToInt(nowNum).ToString();
			tp += 0.02f;
			yield return null;
		}
		label.text = to.ToString();
		if (this.myDoCountFinish != null)
		{
			this.myDoCountFinish(to);
			this.myDoCountFinish = null;
		}
		yield break;
	}

	/// <summary>
	/// Each label shows the larger of the run's score and the stored value, so a new record is
	/// displayed before it is saved; the all-time label has a fixed text prefix.
	/// </summary>
	public void UpdateMineGrade()
	{
		this.n115_RedBagLabel.text = PlayerSession.getInstance().GetRedBagCount().ToString();
		if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.MaxCount)
		{
			this.n115_HistoryHighScoreLable.text = "历史最高分：" + PlayerSession.getInstance().GetPlayScore().ToString();
		}
		else
		{
			this.n115_HistoryHighScoreLable.text = "历史最高分：" + PlayerSession.getInstance().PlayerInfo.MaxCount.ToString();
		}
		if (PlayerSession.getInstance().GetPlayScore() > PlayerSession.getInstance().PlayerInfo.TodayHighScore)
		{
			this.n115_TodayHighScoreLabel.text = PlayerSession.getInstance().GetPlayScore().ToString();
		}
		else
		{
			this.n115_TodayHighScoreLabel.text = PlayerSession.getInstance().PlayerInfo.TodayHighScore.ToString();
		}
	}

	/// <summary>
	/// The icon comes from the big icon of the clothes currently selected for the chosen hero.
	/// </summary>
	public void UpdateHeroIcon()
	{
		HeroModel heroModelById = PlayerSession.getInstance().GetHeroModelById(PlayerSession.getInstance().selectHeroId);
		ClothesModel clothesModelById = ConfigContext.GetInstance().GetClothesModelById(heroModelById.NowSelectClothesId);
		this.n115_HeroIcon.spriteName = clothesModelById.getBigIcon();
	}
}
