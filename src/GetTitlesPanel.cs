using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// The titles page: one GetTitlesUI row per achievement, laid one a frame each time it is shown;
/// a chosen title redraws every row so only that one shows the selected mark.
/// </summary>
public class GetTitlesPanel : GameBasePanel
{
	public Transform panelParent;
	public GameObject titlesPrefab;

	private void OnEnable()
	{
		GameObjectUtil.DestroyChildren(panelParent);
		StartCoroutine(UpdateTitles(ConfigContext.GetInstance().GetAchieveList()));
	}

	private IEnumerator UpdateTitles(List<AchieveModel> models)
	{
		// Waits one frame so the rows destroyed above are gone before the grid lays the new ones.
		yield return null;
		foreach (AchieveModel model in models)
		{
			GameObject go = Instantiate(titlesPrefab);
			go.transform.parent = panelParent;
			go.transform.localScale = Vector3.one;
			GetTitlesUI title = go.GetComponent<GetTitlesUI>();
			title.setId(model.Id);
			title.ChangeThisUI();
			yield return null;
		}
		panelParent.GetComponent<UIGrid>().Reposition();
	}

	private void TitlesSelectedResetUI()
	{
		foreach (GetTitlesUI title in panelParent.GetComponentsInChildren<GetTitlesUI>())
		{
			title.ChangeThisUI();
		}
	}
}
