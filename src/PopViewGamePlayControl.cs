using System.Collections;
using UnityEngine;

/// <summary>
/// The run's pop-ups: the pause pop with today's duties, gift packs, finished titles, unlocked
/// heroes, the share prize, revive, victory, failure and settlement, the shop and the upgrade under
/// the top currency bar; and the countdowns that resume the run after a pause or a revive.
/// </summary>
public class PopViewGamePlayControl : MonoBehaviour
{
	public delegate void CountDownDelegate(bool isSuperRelive);

	/// <summary>
	/// Called when the revive countdown ends, with the kind of revive bought.
	/// </summary>
	public event CountDownDelegate CountDownHandler;

	public GameObject everyDayDutyPop;

	public GameObject finishTitlePop;

	public GameObject unlockHeroSuccessPop;

	public GameObject weiChatPrizePop;

	public GameObject revivePop;

	public GameObject failurePop;

	public GameObject victoryPop;

	public GameObject settlementPop;

	public GameObject cunZhangZhuFu;

	public GameObject xinShouLiBao;

	public GameObject myyDaLiBao;

	/// <summary>
	/// The top currency bar; the shop and the upgrade show under it and its back button closes
	/// them.
	/// </summary>
	public PlayGamePopView playGamePopView;

	public GameObject superMaketPop;

	public GameObject upgradePop;

	public UILabel countDownLabel;

	/// <summary>
	/// Seconds a countdown shows, 3, 2, 1; they pass in real time, as the run may stand at time
	/// scale 0.
	/// </summary>
	public int countDownTime = 3;

	/// <summary>
	/// Set in Awake; getInstance returns null before that and in scenes without one.
	/// </summary>
	private static PopViewGamePlayControl instance = null;

	public static PopViewGamePlayControl getInstance()
	{
		return instance;
	}

	private void Awake()
	{
		instance = this;
		this.countDownLabel.gameObject.SetActive(false);
	}

	private void Start()
	{
		UIEventListener.Get(this.playGamePopView.backButton).onClick += this.BackButtonHandler;
	}

	public void ShowEveryDayDutyPop()
	{
		this.everyDayDutyPop.SetActive(true);
	}

	public void CloseEveryDayDutyPop()
	{
		this.everyDayDutyPop.SetActive(false);
	}

	public void ShowFinishTitlePop()
	{
		this.finishTitlePop.SetActive(true);
	}

	public void CloseFinishTitlePop()
	{
		this.finishTitlePop.SetActive(false);
	}

	public void ShowUnlockHeroSuccessPop()
	{
		this.unlockHeroSuccessPop.SetActive(true);
	}

	public void CloseUnlockHeroSuccessPop()
	{
		this.unlockHeroSuccessPop.SetActive(false);
	}

	public void ShowWeiChatPrizePop()
	{
		this.weiChatPrizePop.SetActive(true);
	}

	public void CloseWeiChatPrizePop()
	{
		this.weiChatPrizePop.SetActive(false);
	}

	public void ShowRevivePop()
	{
		this.revivePop.SetActive(true);
	}

	public void CloseRevivePop()
	{
		this.revivePop.SetActive(false);
	}

	public void ShowFailurePop()
	{
		this.failurePop.SetActive(true);
	}

	public void ShowVictoryPop()
	{
		this.victoryPop.SetActive(true);
	}

	public void ShowSettlementPop()
	{
		this.settlementPop.SetActive(true);
	}

	/// <summary>
	/// The run offers the starter, MYY and village-chief packs; other packs are not shown here.
	/// </summary>
	public void ShowLiBao(LiBaoZhuFuEnum libao)
	{
		switch (libao)
		{
		case LiBaoZhuFuEnum.CunZhangZhuFu:
			this.cunZhangZhuFu.SetActive(true);
			break;
		case LiBaoZhuFuEnum.XinShouLiBao:
			this.xinShouLiBao.SetActive(true);
			break;
		case LiBaoZhuFuEnum.MYYDaLiBao:
			this.myyDaLiBao.SetActive(true);
			break;
		}
	}

	public void CloseLiBao(LiBaoZhuFuEnum libao)
	{
		switch (libao)
		{
		case LiBaoZhuFuEnum.CunZhangZhuFu:
			this.cunZhangZhuFu.SetActive(false);
			break;
		case LiBaoZhuFuEnum.XinShouLiBao:
			this.xinShouLiBao.SetActive(false);
			break;
		case LiBaoZhuFuEnum.MYYDaLiBao:
			this.myyDaLiBao.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Opened from the pause pop (IsShowPause), purchases count as made on the pause pop.
	/// </summary>
	public void ShowSuperMaketPop()
	{
		PlayerSession.getInstance().IsViewSuperMaketOnPausePop = PlayerSession.getInstance().IsShowPause;
		this.playGamePopView.gameObject.SetActive(true);
		this.upgradePop.SetActive(false);
		this.superMaketPop.SetActive(true);
	}

	public void ShowUpgradePop()
	{
		this.playGamePopView.gameObject.SetActive(true);
		this.superMaketPop.SetActive(false);
		this.upgradePop.SetActive(true);
	}

	/// <summary>
	/// The bar hides itself; the shop or upgrade under it closes, and a shop opened from the pause
	/// pop goes back to it.
	/// </summary>
	private void BackButtonHandler(GameObject go)
	{
		this.superMaketPop.SetActive(false);
		this.upgradePop.SetActive(false);
		if (PlayerSession.getInstance().IsShowPause)
		{
			PlayerSession.getInstance().IsShowPause = false;
			PlayerSession.getInstance().IsViewSuperMaketOnPausePop = false;
			this.everyDayDutyPop.SetActive(true);
		}
	}

	/// <summary>
	/// After a pause or a purchase in the run: the run goes on when the countdown ends.
	/// </summary>
	public void StartCountDownTime()
	{
		base.StartCoroutine(this.CountDown(false, false));
	}

	/// <summary>
	/// After a revive: CountDownHandler is called when the countdown ends.
	/// </summary>
	public void StartNewCountDown(bool isSuperRelive)
	{
		base.StartCoroutine(this.CountDown(true, isSuperRelive));
	}

	private IEnumerator CountDown(bool isRelive, bool isSuperRelive)
	{
		this.countDownLabel.gameObject.SetActive(true);
		float endTime = Time.realtimeSinceStartup + this.countDownTime;
		while (Time.realtimeSinceStartup < endTime)
		{
			this.countDownLabel.text = Mathf.CeilToInt(endTime - Time.realtimeSinceStartup).ToString();
			yield return null;
		}
		this.countDownLabel.gameObject.SetActive(false);
		Time.timeScale = 1f;
		if (isRelive)
		{
			if (this.CountDownHandler != null)
			{
				this.CountDownHandler(isSuperRelive);
			}
		}
		else
		{
			GamePlay.main.GamePause(false);
			PlayerSession.getInstance().IsShowUIPanel = true;
		}
	}
}
