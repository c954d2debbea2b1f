using UnityEngine;
/// <summary>
/// The player's info: one TitlesPrefabUI row per title the player has earned (a finished
/// achievement), laid each time it is shown; a chosen title redraws the rows so only that one
/// shows the selected mark.
/// </summary>
public class PlayerInfoPanel : GameBasePanel
{
	public Transform panelParent;
	public GameObject titlesPrefab;

	/// <summary>
	/// The menu's player-info pop is only set active, so showing it lays the rows too.
	/// </summary>
	private void OnEnable()
	{
		ShowPlayerStatueInfo();
	}

	/// <summary>
	/// Lays the rows at once, so a second call in the same frame leaves one set.
	/// </summary>
	private void ShowPlayerStatueInfo()
	{
		GameObjectUtil.DestroyChildren(panelParent);
		foreach (AchieveModel model in ConfigContext.GetInstance().GetAchieveList())
		{
			if (PlayerSession.getInstance().GetAchieveModelById(model.Id).IsFinish == 1)
			{
				GameObject go = Instantiate(titlesPrefab);
				go.transform.parent = panelParent;
				go.transform.localScale = Vector3.one;
				TitlesPrefabUI title = go.GetComponent<TitlesPrefabUI>();
				title.setId(model.Id);
				title.ChangeThisUI();
			}
		}
		panelParent.GetComponent<UIGrid>().Reposition();
	}

	private void UpdateTitlesInPlayerInfo()
	{
		foreach (TitlesPrefabUI title in panelParent.GetComponentsInChildren<TitlesPrefabUI>())
		{
			title.ChangeThisUI();
		}
	}
}
