/*
 * Hides its object lifeTime seconds after each time it is enabled.
 */
using UnityEngine;

public class BossComingComponent : MonoBehaviour {

	//持续时间
	public float lifeTime = 1;
	void OnEnable()
	{
		Invoke("HideGameObject",lifeTime);	
	}
	
	private void HideGameObject()
	{
		gameObject.SetActive(false);
	}
}
