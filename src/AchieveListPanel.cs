/*
 * Rebuilds the achievement list every time the panel is enabled. For each achievement type it
 * takes the model PlayerSession returns for that type's first achievement id, drops nulls and
 * sorts by ShowOrder. It then spawns one Achieve row per frame under panelParent, and each row
 * fills itself through ChangeUIInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
public class AchieveListPanel : GameBasePanel
{
	public Transform panelParent;
	public GameObject achievePrefab;
	
	
	private void OnEnable()
	{
        GameObjectUtil.DestroyChildren(panelParent);
		List<AchieveModel> achieveModelList = UpdateShowAchieveList();
		List<AchieveModel> sortedModels = achieveModelList.OrderBy(s => s.ShowOrder).ToList();
		StartCoroutine(UpdateAchieveModel(sortedModels));
	}
	
	private IEnumerator UpdateAchieveModel(List<AchieveModel> models)
	{
		yield return null;
		int rowCount = 0;
		foreach(AchieveModel model in models)
		{
			rowCount++;
			AchieveModel pModel = PlayerSession.getInstance().GetAchieveModelById(model.Id);
			GameObject go = CreateAchieve();
			if(go != null)
			{
				go.transform.parent = panelParent;
				// Setting localScale after reparenting puts the row back at unit scale inside the
				// grid.
				go.transform.localScale = Vector3.one;
				SetAchieveUI(go, pModel);
				// Laying out after the sixth row places the first rows before the rest are
				// spawned; the final Reposition covers all rows, including lists shorter than six.
				if(rowCount == 6)
				{
					panelParent.GetComponent<UIGrid>().Reposition();
				}
				yield return null;
			}
		}
		panelParent.GetComponent<UIGrid>().Reposition();
	}


    //更新下一个应当显示的成就
    private List<AchieveModel> UpdateShowAchieveList()
    {
        List<AchieveModel> models = new List<AchieveModel>();
        List<AchieveTypeModel> types = ConfigContext.GetInstance().GetAllAchieveTypeModel();
        for(int i = 0; i < types.Count; i++)
        {
            AchieveModel model = PlayerSession.getInstance().GetFirstNotGetPrizeAchieveModelByType(types[i].FirstAchieveId);
            if (model != null)
            {
                models.Add(model);
            }
        }
        return models;
    }


    private void OnReSetAchieveGrid()
    {
        panelParent.GetComponent<UIGrid>().Reposition();
    }
    private void SetAchieveUI(GameObject go, AchieveModel pModel)
	{
		go.GetComponent<Achieve>().ChangeUIInfo(pModel.Id);
	}
	
	private GameObject CreateAchieve()
	{
		return Instantiate(achievePrefab);
	}
}
