using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene singleton of the main menu that instantiates each popup from its prefab on first show,
/// caches one instance per popup and shows or hides it. The callers show and hide the black
/// backdrop themselves, right after DisplayPopup and HidePopup.
/// </summary>
public class PanelController : MonoBehaviour
{
	public enum UIPanelEnum
	{
		ActivityMenuPanel,
		AwardMenuPanel,
		BargainGiftMenuPanel,
		ChallengePanel,
		DutyMenuPanel,
		HelpAndNoticePanel,
		LuckDrawMenuPanel,
		MusicMenuPanel,
		NoticeMenuPanel,
		PlayerInfoPanel,
		RankListPanel,
		RechargeMenuPanel,
		ToolsMenuPanel,
		UpgradeMenuPanel
	}

	public Transform panelParent;

	public GameObject blackBackGroundSprite;

	public GameObject activityMenuPanelPrefab;

	public GameObject awardMenuPanelPrefab;

	public GameObject bargainGiftMenuPanelPrefab;

	public GameObject challengePanelPrefab;

	public GameObject dutyMenuPanelPrefab;

	public GameObject helpAndNoticePanelPrefab;

	public GameObject luckDrawMenuPanelPrefab;

	public GameObject musicMenuPanelPrefab;

	public GameObject noticeMenuPanelPrefab;

	public GameObject playerInfoPanelPrefab;

	public GameObject rankListPanelPrefab;

	public GameObject rechargeMenuPanelPrefab;

	public GameObject toolsMenuPanelPrefab;

	public GameObject upgradeMenuPanelPrefab;

	/// <summary>
	/// Seconds a popup takes to grow out of its button to its place.
	/// </summary>
	private float popTime = 0.25f;

	/// <summary>
	/// One instance per popup, made on first show and reused afterwards.
	/// </summary>
	private Dictionary<PanelController.UIPanelEnum, GameObject> panelDic = new Dictionary<PanelController.UIPanelEnum, GameObject>();

	private static PanelController instance = null;

	/// <summary>
	/// Returns null before Awake has run on the scene instance.
	/// </summary>
	public static PanelController getInstance()
	{
		return PanelController.instance;
	}

	private void Awake()
	{
		PanelController.instance = this;
	}

	public void ShowBlackBackGround()
	{
		this.blackBackGroundSprite.SetActive(true);
	}

	public void HideBlackBackGround()
	{
		this.blackBackGroundSprite.SetActive(false);
	}

	/// <summary>
	/// Shows the popup at once where its prefab places it.
	/// </summary>
	public void DisplayPopup(PanelController.UIPanelEnum type)
	{
		GameObject go = this.GetPanel(type);
		go.transform.localPosition = this.GetPrefab(type).transform.localPosition;
		go.transform.localScale = Vector3.one;
		go.SetActive(true);
	}

	/// <summary>
	/// Pops the popup out of position, the place of the button under panelParent: it starts there
	/// at zero size and grows while it moves to where its prefab places it.
	/// </summary>
	public void DisplayPopup(PanelController.UIPanelEnum type, Vector3 position)
	{
		GameObject go = this.GetPanel(type);
		go.transform.localPosition = position;
		go.transform.localScale = Vector3.zero;
		go.SetActive(true);
		TweenPosition.Begin(go, this.popTime, this.GetPrefab(type).transform.localPosition);
		TweenScale.Begin(go, this.popTime, Vector3.one);
	}

	/// <summary>
	/// Only deactivates the cached popup; a popup never shown has nothing to hide.
	/// </summary>
	public void HidePopup(PanelController.UIPanelEnum type)
	{
		GameObject go;
		if (this.panelDic.TryGetValue(type, out go))
		{
			go.SetActive(false);
		}
	}

	private GameObject GetPanel(PanelController.UIPanelEnum type)
	{
		GameObject go;
		if (!this.panelDic.TryGetValue(type, out go))
		{
			go = UnityEngine.Object.Instantiate(this.GetPrefab(type));
			// Kept inactive while it is reparented; the caller places and shows it.
			go.SetActive(false);
			go.transform.parent = this.panelParent;
			this.panelDic[type] = go;
		}
		return go;
	}

	private GameObject GetPrefab(PanelController.UIPanelEnum type)
	{
		switch (type)
		{
		case PanelController.UIPanelEnum.ActivityMenuPanel:
			return this.activityMenuPanelPrefab;
		case PanelController.UIPanelEnum.AwardMenuPanel:
			return this.awardMenuPanelPrefab;
		case PanelController.UIPanelEnum.BargainGiftMenuPanel:
			return this.bargainGiftMenuPanelPrefab;
		case PanelController.UIPanelEnum.ChallengePanel:
			return this.challengePanelPrefab;
		case PanelController.UIPanelEnum.DutyMenuPanel:
			return this.dutyMenuPanelPrefab;
		case PanelController.UIPanelEnum.HelpAndNoticePanel:
			return this.helpAndNoticePanelPrefab;
		case PanelController.UIPanelEnum.LuckDrawMenuPanel:
			return this.luckDrawMenuPanelPrefab;
		case PanelController.UIPanelEnum.MusicMenuPanel:
			return this.musicMenuPanelPrefab;
		case PanelController.UIPanelEnum.NoticeMenuPanel:
			return this.noticeMenuPanelPrefab;
		case PanelController.UIPanelEnum.PlayerInfoPanel:
			return this.playerInfoPanelPrefab;
		case PanelController.UIPanelEnum.RankListPanel:
			return this.rankListPanelPrefab;
		case PanelController.UIPanelEnum.RechargeMenuPanel:
			return this.rechargeMenuPanelPrefab;
		case PanelController.UIPanelEnum.ToolsMenuPanel:
			return this.toolsMenuPanelPrefab;
		default:
			return this.upgradeMenuPanelPrefab;
		}
	}
}
