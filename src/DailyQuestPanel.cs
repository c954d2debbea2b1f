/*
 * Rebuilds the daily quest list each time the panel is enabled. Old rows are removed, then a
 * coroutine instantiates one prefab per quest from PlayerSession and fills it through
 * DailyQuestUI.ChangeUI with the matching config entry. The UIGrid is repositioned once all rows
 * exist.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class DailyQuestPanel : MonoBehaviour {
    public Transform panelParent;
    public GameObject dailyQuestPrefab;
    void OnEnable() {
        GameObjectUtil.DestroyChildren(panelParent);
        List<DailyQusetModel> models = PlayerSession.getInstance().GetDailyQuest3List();
        StartCoroutine(UpdateModel(models));
    }

    private IEnumerator UpdateModel(List<DailyQusetModel> models) {
        // Rows are added one per frame, starting one frame later. A null prefab instance is
        // skipped without waiting.
        yield return null;
        for (int i = 0; i < models.Count; i++) {
            GameObject go = CreatePrefab();
            if (go != null) {
                go.transform.parent = panelParent;
                go.transform.localScale = Vector3.one;
                go.SetActive(true);
                DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(models[i].Id);
                go.GetComponent<DailyQuestUI>().ChangeUI(models[i], cModel);
                yield return null;                
            }

        }
        panelParent.GetComponent<UIGrid>().Reposition();
    }
    private GameObject CreatePrefab() {
        return Instantiate(this.dailyQuestPrefab);
    }

}
