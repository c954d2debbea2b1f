/*
 * Runs the in-game pause pop-up. Awake hooks its three buttons, and each time the pop is enabled
 * it rebuilds the daily quest list under panelParent. The home button saves this run's score,
 * resets the session and loads the menu after a short delay. The shop button hides the pop and
 * asks PopViewGamePlayControl for the shop pop, and the continue button closes the duty pop and
 * starts the countdown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PausePop : MonoBehaviour {

	public GameObject homeButton;

	public GameObject superMaketButton;

	public GameObject continueGameButton;

	public Transform panelParent;

	public GameObject dailyQuestPrefab;

	private void Awake(){
		UIEventListener.Get(this.homeButton).onClick += this.HomeButtonHandler;
		UIEventListener.Get(this.superMaketButton).onClick += this.SuperMaketButtonHandler;
		UIEventListener.Get(this.continueGameButton).onClick += this.ContinueGameButtonHandler;
	}

	private void HomeButtonHandler(GameObject go){
		PlayerSession.getInstance().IsFromGamePlayToMainMenu = true;
		MusicManager.GetInstance().OpenAllAudioSource();
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		// Invoke below runs on scaled time, so timeScale is restored first; if it were left at
		// zero, the delayed LoadLevel would not fire.
		Time.timeScale = 1.0f;
		PlayerSession.getInstance().heroMoveController.RestartGamePlay();
		// Both saves read GetPlayScore before ResetSessionData runs.
		PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
		PlayerSession.getInstance().SavePlayerTodayHighScore(PlayerSession.getInstance().GetPlayScore());

		PlayerSession.getInstance().ResetSessionData();
		DataEyeEvent.GetInstance().BackHomeOnPausePopPlayerCount();
		// Revives are reported only above one, and the counter is cleared either way.
		if(PlayerSession.getInstance().IsReviveTimes > 1){
			DataEyeEvent.GetInstance().ContinueUseReviveTimes(PlayerSession.getInstance().IsReviveTimes);
		}
		PlayerSession.getInstance().IsReviveTimes = 0;
		Invoke("LoadLevel",0.3f);
	}

	private void LoadLevel(){
		LoadingController.Instance.SwitchLevel("Menu",false);
	}

	private void SuperMaketButtonHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		this.gameObject.SetActive(false);
		PlayerSession.getInstance().IsShowPause = true;
		PopViewGamePlayControl.getInstance().ShowSuperMaketPop();
	}

	private void ContinueGameButtonHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PopViewGamePlayControl.getInstance().CloseEveryDayDutyPop();
		PopViewGamePlayControl.getInstance().StartCountDownTime();
	}

	private void OnEnable()
	{
		// Old rows are destroyed on each enable, so the list is rebuilt from today's quests rather
		// than appended to.
		GameObjectUtil.DestroyChildren(this.panelParent);
		
		List<DailyQusetModel> models = DailyQuestController.GetInstance().GetTodayDailyQuest();
		StartCoroutine(UpdateModel(models));
	}
	
	private IEnumerator UpdateModel(List<DailyQusetModel> models)
	{
		yield return null;
		
		// One row is built per frame, and a null instance is skipped without waiting. The grid is
		// repositioned once after the loop, even for an empty list.
		for (int i = 0; i < models.Count; i++)
		{
			GameObject go = CreatePrefab();
			
			if (go != null)
			{
				go.transform.parent = this.panelParent;
				go.transform.localScale = Vector3.one;
				go.SetActive(true);
					
				// The row gets both today's entry and the config entry looked up by the same Id.
				DailyQusetModel cModel = ConfigContext.GetInstance().GetDailyQuestModelById(models[i].Id);
				
				go.GetComponent<DailyQuestUI>().ChangeUI(models[i], cModel);
				yield return null;
			}
			
		}
		
		this.panelParent.GetComponent<UIGrid>().Reposition();
	}
	
	private GameObject CreatePrefab()
	{
		return Instantiate(this.dailyQuestPrefab);
	}
}
