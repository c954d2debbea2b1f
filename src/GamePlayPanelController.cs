/*
 * Keeps one instance of each gameplay UI panel: a panel is built from its prefab the first time it
 * is shown, cached in a dictionary by panel type, and reused on later shows. Showing places the
 * panel under panelParent and plays the entry animation chosen by the shared effect field. Hiding
 * plays the matching exit animation and deactivates the panel, while its cache entry stays. Awake
 * publishes the singleton and creates the cache. Start builds the HUD panel once to capture its
 * GamePlayPanel component, and most public methods forward to that component, so they depend on
 * Start having run.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamePlayPanelController : MonoBehaviour
{
	public enum GamePlayUIPanelEnum
	{
		GamePlayPanel,
		PausePanel,
		GameOverPanel,
		RelivePanel,
		ActivityFalurePanel,
		ActivitySuccessPanel,
		UpgradePanel,
		RankListPanel,
		ItemBuyPanel
	}

	public enum PanelEffectEnum
	{
		None,
		LeftFlyIn,
		RightFlyIn,
		TopFlyIn,
		BottomFlyIn,
		RotationScale
	}

	/// <summary>
	/// Read by both ShowEffect and DespearEffect, so a panel hides with whatever effect is set at
	/// hide time, not necessarily the one it was shown with; DisplayPopup overwrites it with
	/// RotationScale.
	/// </summary>
	public GamePlayPanelController.PanelEffectEnum effect;

	/// <summary>
	/// Panel cache; entries are added only in ShowPanel after a successful instantiate, and no
	/// shown code removes them.
	/// </summary>
	private Dictionary<GamePlayPanelController.GamePlayUIPanelEnum, GameObject> panelDic;

	public Transform panelParent;

	public GameObject gamePlayPrefab;

	public GameObject pausePanelPrefab;

	public GameObject gameOverPanelPrefab;

	public GameObject relivePanelPrefab;

	/// <summary>
	/// One backdrop shared by all popups, so HidePopup on any popup turns it off even if another
	/// popup is still visible.
	/// </summary>
	public GameObject blackBackGroundSprite;

	public GameObject activityFalurePrefab;

	public GameObject activitySuccessPrefab;

	public GameObject upgradePanelPrefab;

	public GameObject rankListPanelPrefab;

	public GameObject buyItemPanelPrefab;

	private GamePlayPanel gamePlayPanel;

	/// <summary>
	/// Last rounded seconds-remaining value that MagentCountDown wrote to the HUD.
	/// </summary>
	private int magentTime;

	/// <summary>
	/// Distance in local units that fly effects offset a panel from its resting position.
	/// </summary>
	private float offFly = 1000f;

	/// <summary>
	/// Makes ShowDialogueText skip only the first dialogue request while the LYY hero is selected.
	/// </summary>
	private bool isFirstLYY = true;

	/// <summary>
	/// Set in Awake, so if several controllers exist the last one awoken is returned.
	/// </summary>
	private static GamePlayPanelController instance = null;

	public static GamePlayPanelController getInstance()
	{
		return GamePlayPanelController.instance;
	}

	public void HideBlackBackGround()
	{
		this.blackBackGroundSprite.SetActive(false);
	}

	public void ShowBlackBackGround()
	{
		this.blackBackGroundSprite.SetActive(true);
	}

	/// <summary>
	/// Forces the pop-in scale effect and shows the backdrop even when ShowPanel then returns false
	/// because no panel could be created.
	/// </summary>
	public bool DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum type)
	{
		this.effect = GamePlayPanelController.PanelEffectEnum.RotationScale;
		this.ShowBlackBackGround();
		return this.ShowPanel(type);
	}

	/// <summary>
	/// Same as the other overload, but the caller chooses whether the shared backdrop is turned on.
	/// </summary>
	public bool DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum type, bool isShowBlackPanel)
	{
		this.effect = GamePlayPanelController.PanelEffectEnum.RotationScale;
		if (isShowBlackPanel)
		{
			this.ShowBlackBackGround();
		}
		return this.ShowPanel(type);
	}

	public void HidePopup(GamePlayPanelController.GamePlayUIPanelEnum type)
	{
		this.HideBlackBackGround();
		this.HidePanel(type);
	}

	public void SetMyActive(bool active)
	{
		base.gameObject.SetActive(active);
	}

	/// <summary>
	/// The dictionary is created here rather than in Start so ShowPanel calls made from Start, here
	/// or in other scripts, find it ready.
	/// </summary>
	private void Awake()
	{
		GamePlayPanelController.instance = this;
		this.panelDic = new Dictionary<GamePlayPanelController.GamePlayUIPanelEnum, GameObject>();
	}

	/// <summary>
	/// Shows the HUD panel once only to instantiate it and grab its GamePlayPanel, then hides it
	/// again; ShowGamePlayPanel later re-shows the cached object. The show and hide use whatever
	/// effect value is set at this point.
	/// </summary>
	private void Start()
	{
		this.ShowPanel(GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel);
		this.gamePlayPanel = this.GetGameObject(GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel).GetComponent<GamePlayPanel>();
		this.HidePanel(GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel);
		PlayerSession.getInstance().IsShowUIPanel = false;
	}

	/// <summary>
	/// Returns false, doing nothing, when the panel of that type was never created.
	/// </summary>
	private bool HidePanel(GamePlayPanelController.GamePlayUIPanelEnum type)
	{
		GameObject cachedPanel = this.GetGameObject(type);
		if (cachedPanel != null)
		{
			this.DespearEffect(cachedPanel);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true when the panel is reused from the cache or newly instantiated, false when
	/// CreateGameObject yields nothing.
	/// </summary>
	public bool ShowPanel(GamePlayPanelController.GamePlayUIPanelEnum type)
	{
		GameObject cachedPanel = this.GetGameObject(type);
		if (cachedPanel != null)
		{
			this.ShowEffect(cachedPanel);
			return true;
		}
		GameObject createdPanel = this.CreateGameObject(type);
		if (createdPanel != null)
		{
			// Kept inactive so ShowEffect can set the start pose before its final SetActive(true)
			// makes the panel visible.
			createdPanel.SetActive(false);
			// Setting transform.parent keeps the world position, so the prefab's local position is
			// saved and restored after reparenting, and the scale is reset to one for the same
			// reason.
			Vector3 localPosition = createdPanel.transform.localPosition;
			createdPanel.transform.parent = this.panelParent;
			createdPanel.transform.localPosition = localPosition;
			createdPanel.transform.localScale = Vector3.one;
			this.ShowEffect(createdPanel);
			// Cached only after setup, so a later ShowPanel of this type takes the reuse branch.
			this.panelDic[type] = createdPanel;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Linear scan of the cache by key; returns null when the type has no entry.
	/// </summary>
	private GameObject GetGameObject(GamePlayPanelController.GamePlayUIPanelEnum type)
	{
		foreach (KeyValuePair<GamePlayPanelController.GamePlayUIPanelEnum, GameObject> current in this.panelDic)
		{
			if (current.Key.Equals(type))
			{
				return current.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// Maps a panel type to its prefab field; types outside the switch leave the result null.
	/// </summary>
	private GameObject CreateGameObject(GamePlayPanelController.GamePlayUIPanelEnum type)
	{
		GameObject result = null;
		switch (type)
		{
		case GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel:
			result = UnityEngine.Object.Instantiate(this.gamePlayPrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.PausePanel:
			result = UnityEngine.Object.Instantiate(this.pausePanelPrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel:
			result = UnityEngine.Object.Instantiate(this.relivePanelPrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.GameOverPanel:
			result = UnityEngine.Object.Instantiate(this.gameOverPanelPrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.ActivityFalurePanel:
			result = UnityEngine.Object.Instantiate(this.activityFalurePrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.ActivitySuccessPanel:
			result = UnityEngine.Object.Instantiate(this.activitySuccessPrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.UpgradePanel:
			result = UnityEngine.Object.Instantiate(this.upgradePanelPrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.RankListPanel:
			result = UnityEngine.Object.Instantiate(this.rankListPanelPrefab);
			break;
		case GamePlayPanelController.GamePlayUIPanelEnum.ItemBuyPanel:
			result = UnityEngine.Object.Instantiate(this.buyItemPanelPrefab);
			break;
		}
		return result;
	}

	/// <summary>
	/// Fly effects move the panel offFly away and tween it back to its resting local position over
	/// one second. For example, LeftFlyIn with x = 0 starts at x = -1000 and eases back to 0.
	/// RotationScale grows the panel from zero to full scale in 0.25 s, and None only activates it.
	/// </summary>
	private void ShowEffect(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		Vector3 localPosition = go.transform.localPosition;
		switch (this.effect)
		{
		case GamePlayPanelController.PanelEffectEnum.BottomFlyIn:
			go.transform.localPosition = new Vector3(localPosition.x, localPosition.y - this.offFly, localPosition.z);
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"y",
				localPosition.y,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.LeftFlyIn:
			go.transform.localPosition = new Vector3(localPosition.x - this.offFly, localPosition.y, localPosition.z);
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"x",
				localPosition.x,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.RightFlyIn:
			go.transform.localPosition = new Vector3(localPosition.x + this.offFly, localPosition.y, localPosition.z);
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"x",
				localPosition.x,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.TopFlyIn:
			go.transform.localPosition = new Vector3(localPosition.x, localPosition.y + this.offFly, localPosition.z);
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"y",
				localPosition.y,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.easeInOutBack
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.RotationScale:
			go.transform.localScale = Vector3.zero;
			TweenScale.Begin(go, 0.25f, Vector3.one);
			break;
		}
		go.SetActive(true);
	}

	/// <summary>
	/// Exit moves continue in the entry direction: LeftFlyIn leaves to the right and BottomFlyIn
	/// leaves upward, linearly over one second. On completion, iTween calls DestroyPanel on this
	/// controller's object with the panel as its parameter. RotationScale shrinks the panel to zero
	/// in 0.25 s.
	/// </summary>
	private void DespearEffect(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		Vector3 localPosition = go.transform.localPosition;
		switch (this.effect)
		{
		case GamePlayPanelController.PanelEffectEnum.BottomFlyIn:
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"y",
				localPosition.y + this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.LeftFlyIn:
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"x",
				localPosition.x + this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.RightFlyIn:
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"x",
				localPosition.x - this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.TopFlyIn:
			iTween.MoveTo(go, iTween.Hash(new object[]
			{
				"y",
				localPosition.y - this.offFly,
				"islocal",
				true,
				"time",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				"DestroyPanel",
				"oncompletetarget",
				base.gameObject,
				"oncompleteparams",
				go
			}));
			break;
		case GamePlayPanelController.PanelEffectEnum.RotationScale:
			TweenScale.Begin(go, 0.25f, Vector3.zero);
			break;
		}
		// The panel is deactivated in the same call that starts its exit tween, and its cache
		// entry is kept for reuse.
		go.SetActive(false);
	}

	private void UpdatePanel(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		UIPanel uiPanel = go.GetComponent<UIPanel>();
		if (uiPanel != null)
		{
		}
	}

	public void ShowCoolDown(float time)
	{
	}

	/// <summary>
	/// Runs for time + 1 seconds and shows the starting whole number first. With time 5, the label
	/// shows 5 and about a second later shows 4.
	/// </summary>
	private System.Collections.IEnumerator MagentCountDown(float time)
	{
		float counter = 0f;
		float next = time + 1f;
		float passedTime = 0f;
		this.gamePlayPanel.UpdateCoolDownLabel((int)time);
		while (passedTime < next)
		{
			counter += Time.deltaTime;
			passedTime += Time.deltaTime;
			if (counter > 1f)
			{
				// The counter resets to zero instead of subtracting one second, so the frame
				// overshoot is dropped and ticks land slightly after whole seconds.
				counter = 0f;
				this.magentTime = Mathf.RoundToInt(time - passedTime);
				this.gamePlayPanel.UpdateCoolDownLabel(this.magentTime);
			}
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Shows the revive popup with the scale effect but without the backdrop.
	/// </summary>
	public void ShowRelivePanel()
	{
		this.DisplayPopup(GamePlayPanelController.GamePlayUIPanelEnum.RelivePanel, false);
	}

	/// <summary>
	/// This and the other forwarding methods use gamePlayPanel, which is only assigned in Start.
	/// </summary>
	public void UpdateHP()
	{
		this.gamePlayPanel.UpdateHP();
	}

	public void UpdateInfo()
	{
		this.gamePlayPanel.UpdateInfo();
	}

	public void OnActivityFinish(bool isVictory)
	{
		this.gamePlayPanel.OnActivityFinished(isVictory);
	}

	public void OnActivityDie()
	{
		this.gamePlayPanel.OnActivityDie();
	}

	public void UpdateTipsBackGroudLabel(string text)
	{
		this.gamePlayPanel.UpdateTipsBackGroudLabel(text);
	}

	public void ShowGoldScore(int score)
	{
		this.gamePlayPanel.ShowBigGoldScore(score);
	}

	public void ShowBossComing()
	{
		this.gamePlayPanel.ShowBossComing();
	}

	public void ShowEveryDayFreeRelieve()
	{
		this.gamePlayPanel.ShowFirstRelieveFreeEveryDay();
	}

	public void ShowEveryTimeFreeRelieve()
	{
		this.gamePlayPanel.ShowFirstRelieveFreeEveryTime();
	}

	/// <summary>
	/// While LYY is selected, the first request is swallowed and only clears the flag; every later
	/// request is forwarded.
	/// </summary>
	public void ShowDialogueText(int id)
	{
		if (PlayerSession.getInstance().selectHeroId == HeroBasicId.LYY && this.isFirstLYY)
		{
			this.isFirstLYY = false;
		}
		else
		{
			this.gamePlayPanel.ShowDialogueText(id);
		}
	}

	public void ShowGuide(ArrowDirection dirction)
	{
		this.gamePlayPanel.ShowGuide(dirction);
	}

	public void CloseGuide(ArrowDirection dirction)
	{
		this.gamePlayPanel.CloseGuide(dirction);
	}

	/// <summary>
	/// Does nothing unless the session allows logout; otherwise it starts the coroutine by name.
	/// </summary>
	public void LogOut()
	{
		if (!PlayerSession.getInstance().isCanLogOut)
		{
			return;
		}
		base.StartCoroutine("StartLogOut");
	}

	/// <summary>
	/// Polls once per frame until the login proxy is no longer busy, then sends the logout request
	/// to the HTTP server URL.
	/// </summary>
	private System.Collections.IEnumerator StartLogOut()
	{
		while (LoadingController.Instance.loginProxy.GetIsBusy())
		{
			yield return null;
		}
		Debug.Log("logout........");
		LoadingController.Instance.loginProxy.Logout(NetworkUtil.HTTP_SERVER_URL);
		yield return null;
		yield break;
	}

	public void FlashHurt()
	{
		this.gamePlayPanel.FlashHurt();
	}

	public void ShowZhiZunLiBao()
	{
	}

	public void UpdateItemCountInGamePlayPanel()
	{
		this.gamePlayPanel.ShowItemsCount();
	}

	/// <summary>
	/// Re-shows the cached HUD with the current effect, then re-enables its controls and the hero's
	/// actions.
	/// </summary>
	public void ShowGamePlayPanel()
	{
		this.ShowPanel(GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel);
		this.gamePlayPanel.SetActiveControl();
		PlayerSession.getInstance().heroMoveController.OpenHeroAction();
	}

	public void ShowGetCollectionAnimation(FlyItemTypeEnum type)
	{
		this.gamePlayPanel.GamePlayPanelPlayGetCollectionAnimation(type);
	}
}
