/*
 * Registers itself in the player session on Awake so other code can switch views. Showing the gold
 * box turns off both game cameras, and hiding it turns them back on.
 */
using UnityEngine;

public class GoldBoxController : MonoBehaviour {
	
	public GameObject GamePlay_MainCamera;
	public GameObject GamePaly_2DCamera;
	public GameObject goldBoxGameObject;
	
	void Awake()
	{
		PlayerSession.getInstance().goldBoxController = this;
	}
	
	public void ShowGoldBoxGameObjcet()
	{
		goldBoxGameObject.SetActive(true);
		GamePlay_MainCamera.SetActive(false);
		GamePaly_2DCamera.SetActive(false);
	}
	
	public void HideGoldBoxGameObjcet()
	{
		goldBoxGameObject.SetActive(false);
		GamePlay_MainCamera.SetActive(true);
		GamePaly_2DCamera.SetActive(true);
	}
}
