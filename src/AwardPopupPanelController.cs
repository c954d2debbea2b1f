using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Singleton of the award popup that instantiates its tab panels (achievements, ranking, player
/// status) from their prefabs on first show, caches them and shows or hides them.
/// </summary>
public class AwardPopupPanelController : MonoBehaviour
{
	public enum UIPanelEnum
	{
		AchievePanel,
		RankingListPanel,
		PlayerStauePanel
	}

	public Transform panelParent;

	public GameObject achievePanelPrefab;

	public GameObject rankingListPanelPrefab;

	public GameObject playerStauePanelPrefab;

	private Dictionary<AwardPopupPanelController.UIPanelEnum, GameObject> panelDic = new Dictionary<AwardPopupPanelController.UIPanelEnum, GameObject>();

	private static AwardPopupPanelController instance = null;

	/// <summary>
	/// Returns null before Awake has run on an instance.
	/// </summary>
	public static AwardPopupPanelController getInstance()
	{
		return AwardPopupPanelController.instance;
	}

	private void Awake()
	{
		AwardPopupPanelController.instance = this;
	}

	public void ShowPanel(AwardPopupPanelController.UIPanelEnum type)
	{
		GameObject go;
		if (!this.panelDic.TryGetValue(type, out go))
		{
			go = UnityEngine.Object.Instantiate(this.GetPrefab(type));
			go.SetActive(false);
			// The prefab's own offset is kept under panelParent.
			Vector3 localPosition = go.transform.localPosition;
			go.transform.parent = this.panelParent;
			go.transform.localPosition = localPosition;
			go.transform.localScale = Vector3.one;
			this.panelDic[type] = go;
		}
		go.SetActive(true);
	}

	/// <summary>
	/// Only deactivates the cached panel; a panel never shown has nothing to hide.
	/// </summary>
	public void HidePanel(AwardPopupPanelController.UIPanelEnum type)
	{
		GameObject go;
		if (this.panelDic.TryGetValue(type, out go))
		{
			go.SetActive(false);
		}
	}

	private GameObject GetPrefab(AwardPopupPanelController.UIPanelEnum type)
	{
		switch (type)
		{
		case AwardPopupPanelController.UIPanelEnum.AchievePanel:
			return this.achievePanelPrefab;
		case AwardPopupPanelController.UIPanelEnum.RankingListPanel:
			return this.rankingListPanelPrefab;
		default:
			return this.playerStauePanelPrefab;
		}
	}
}
