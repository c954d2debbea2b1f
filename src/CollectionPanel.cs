/*
 * Each time the panel is enabled, it clears its old entries, then over several frames creates one
 * prefab per collection entry from the player session, gives it that entry's id, refreshes it and
 * finally re-lays out the grid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CollectionPanel : MonoBehaviour
{
	public Transform panelParent;
	public GameObject prefab;
	// Use this for initialization
	void OnEnable ()
	{
		// Clearing first stops repeated enables from stacking duplicate entries.
		GameObjectUtil.DestroyChildren (panelParent);
		List<CollectionModel> cModelList = PlayerSession.getInstance ().GetCollectionList ();
		StartCoroutine(UpdateModel (cModelList));
	}

	IEnumerator UpdateModel (List<CollectionModel> models)
	{
		yield return null;
		for (int i = 0; i < models.Count; i++) {
			GameObject model = CreatePrefab ();
			if (model != null) {
				model.transform.parent = panelParent;
				model.transform.localScale = Vector3.one;
				model.SetActive (true);
				model.GetComponent<CollectionUI> ().setId (models [i].Id);
				model.GetComponent<CollectionUI> ().ChangeThisUI ();
				// Yielding here creates one entry per frame instead of all at once.
				yield return null;
			} 
		}

		// This runs only after the loop, so the grid lays out the complete set.
		panelParent.GetComponent<UIGrid>().Reposition();
	}

	GameObject CreatePrefab ()
	{
		return Instantiate (prefab);
	}
}
