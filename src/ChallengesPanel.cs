/*
 * Runs a tabbed challenges popup with four tabs: daily quest, greetings collection, get tiles and
 * red bags. Start fills two dictionaries under the same string keys, one mapping each key to its
 * content object and one to its tab button sprite, then hooks each button's click. Every tab
 * handler passes its key to ShowOneGameObject and ChangeButtonColor, so only the chosen content
 * stays active and only its button turns yellow while the others turn red. The daily quest tab is
 * selected on start and on every re-enable, and the close button plays a UI sound and hides the
 * popup and its dark background.
 */
using UnityEngine;
using System.Collections.Generic;
public class ChallengesPanel : MonoBehaviour {
	public Transform closeButton;
	public Transform dailyQuestButton;
	public GameObject dailyQuestGameObject;
	public Transform greetingsCollectionButton;
	public GameObject greetingsCollectionGameObject;
	public Transform getTilesButton;
	public GameObject getTilesGameObject;
	public Transform redBagsButton;
	public GameObject redBagsGameObject;

	public Dictionary<string,GameObject> challengesDic = new Dictionary<string, GameObject>();
	public Dictionary<string,UISprite> buttonDic = new Dictionary<string, UISprite>();
	/// <summary>
	/// The dictionaries are filled before the default tab is shown because both display helpers
	/// only act on keys that are already stored.
	/// </summary>
	void Start () {		
		AddGameObjectToDic();
		UIEventListener.Get(closeButton.gameObject).onClick += ClosePopupHandler;
		UIEventListener.Get(dailyQuestButton.gameObject).onClick += ShowDailyQuestHandler;
		UIEventListener.Get(greetingsCollectionButton.gameObject).onClick += ShowGreetingsCOllectionHandler;
		UIEventListener.Get(getTilesButton.gameObject).onClick += ShowGetTilesHandler;
		UIEventListener.Get(redBagsButton.gameObject).onClick += ShowRedBagsHandler;
		//默认显示每日任务
		ShowDailyQuestHandler(dailyQuestButton.gameObject);
	}
	/// <summary>
	/// On first activation Unity calls OnEnable before Start, while both dictionaries are still
	/// empty, so this first call changes nothing. Later re-openings reset the popup to the daily
	/// quest tab.
	/// </summary>
	void OnEnable() {
		ShowDailyQuestHandler(dailyQuestButton.gameObject);
	}
	private void AddGameObjectToDic(){
		// Both dictionaries are cleared first so a repeated call cannot make Add throw on a
		// duplicate key. A null content object is left out, so clicking its tab hides every
		// content object and shows none.
		challengesDic.Clear();
		if(dailyQuestGameObject != null)
		{
			challengesDic.Add("dailyQuest",dailyQuestGameObject);
		}
		if(greetingsCollectionGameObject != null)
		{
			challengesDic.Add("greetingsCollection",greetingsCollectionGameObject);
		}
		if(getTilesGameObject != null)
		{
			challengesDic.Add("getTiles",getTilesGameObject);
		}
		if(redBagsGameObject != null)
		{
			challengesDic.Add("redBags",redBagsGameObject);
		}
		
		buttonDic.Clear();
		if(dailyQuestButton != null)
		{
			buttonDic.Add("dailyQuest",dailyQuestButton.GetComponent<UISprite>());
		}
		if(dailyQuestButton != null)
		{
			buttonDic.Add("greetingsCollection",greetingsCollectionButton.GetComponent<UISprite>());
		}
		if(dailyQuestButton != null)
		{
			buttonDic.Add("getTiles",getTilesButton.GetComponent<UISprite>());
		}
		if(dailyQuestButton != null)
		{
			buttonDic.Add("redBags",redBagsButton.GetComponent<UISprite>());
		}
	}
	private void ClosePopupHandler(GameObject go){
		//播放音效
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.ChallengePanel);	
		PanelController.getInstance().HideBlackBackGround();
	}
	private void ShowDailyQuestHandler(GameObject go){
		ShowOneGameObject("dailyQuest");
		ChangeButtonColor("dailyQuest");
	}
	private void ShowGreetingsCOllectionHandler(GameObject go){
		ShowOneGameObject("greetingsCollection");
		ChangeButtonColor("greetingsCollection");
	}
	private void ShowGetTilesHandler(GameObject go){
		ShowOneGameObject("getTiles");
		ChangeButtonColor("getTiles");
	}
	private void ShowRedBagsHandler(GameObject go){
		ShowOneGameObject("redBags");
		ChangeButtonColor("redBags");
	}
	private void ShowOneGameObject(string key){
		foreach(GameObject go in challengesDic.Values){
			go.SetActive(false);
		}
		if(challengesDic.ContainsKey(key))
		{
			challengesDic[key].SetActive(true);
		}
	}
	private void ChangeButtonColor(string key){
		foreach(UISprite sprite in buttonDic.Values){
			sprite.spriteName = "Player_RedButton";
		}
		if(buttonDic.ContainsKey(key))
		{
			buttonDic[key].spriteName = "Player_YellowButton";
		}
	}
}
