/*
 * Shows how many plays of the HTL challenge remain and starts that challenge from its button. On
 * each enable, a coroutine writes the remaining plays to a label. A click enters the PlayGame
 * scene only if the selected hero's current clothes are unlocked, recording the activity and hero
 * index in PlayerSession and sending analytics events; otherwise it shows the unlock-role popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ActivityLevel : MonoBehaviour {
	public GameObject challengeHTLButton;
	private int activityId = (int)ActivityTypeEnum.HTLChallenge;
	public UILabel challengeHTLLeftTimes;
	
	// Use this for initialization
	void Start () {
		UIEventListener.Get (challengeHTLButton).onClick+=StartActivityHandler;
		
	}
	void OnEnable(){
		List<ActivityModel> list=ConfigContext.GetInstance ().GetAllActivityModel ();
		StartCoroutine (UpdateActivity (list));
	}
	IEnumerator UpdateActivity(List<ActivityModel> models){
		// Waits one frame before reading the models, so the label is filled on the frame after
		// OnEnable.
		yield return null;
		foreach (ActivityModel model in models) {
			if(model.Id==activityId){
				ActivityModel pModel=PlayerSession.getInstance().GetActivityModelById(model.Id);
				// Remaining plays are the configured maximum minus the player's count, clamped at
				// zero; for example a maximum of 5 with 7 plays gives -2, shown as 0.
				int leftTimes=model.getMaxPlayTimes()-pModel.PlayTimes;
				if(leftTimes<=0){
					leftTimes=0;
				}
				challengeHTLLeftTimes.text=leftTimes.ToString();
			}
		}
	}
	void StartActivityHandler(GameObject go){
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		int heroId = PlayerSession.getInstance ().selectHeroId;
		HeroModel hero = PlayerSession.getInstance ().GetHeroModelById (heroId);
		ClothesModel clothes = PlayerSession.getInstance ().GetClothesModelById (hero.NowSelectClothesId);
		if (clothes.IsUnLock == 1) {
			PlayerSession.getInstance().NowActivityId=activityId;
			LoadingController.Instance.SwitchLevel ("PlayGame", false);
			PlayerSession.getInstance ().PlayGameTimes++;
			// Maps the selected hero id to CurrentHeroIndex; the indices do not follow the order
			// of the checks, as the xhh hero gets 4 and the xxx hero gets 3.
			if(PlayerSession.getInstance().selectHeroId==MyParameter.xyyHeroId){
				PlayerSession.getInstance().CurrentHeroIndex=0;
			}
			if(PlayerSession.getInstance().selectHeroId==MyParameter.myyHeroId){
				PlayerSession.getInstance().CurrentHeroIndex=1;
			}
			if(PlayerSession.getInstance().selectHeroId==MyParameter.lyyHeroId){
				PlayerSession.getInstance().CurrentHeroIndex=2;
			}
			if(PlayerSession.getInstance().selectHeroId==MyParameter.xhhHeroId){
				PlayerSession.getInstance().CurrentHeroIndex=4;
			}
			if(PlayerSession.getInstance().selectHeroId==MyParameter.xxxHeroId){
				PlayerSession.getInstance().CurrentHeroIndex=3;
			}
			if(PlayerSession.getInstance().selectHeroId==MyParameter.fyyHeroId){
				PlayerSession.getInstance().CurrentHeroIndex=5;
			}
			//dataeye
			if(PlayerSession.getInstance().PlayerInfo.IsFirstEnterBossLevel==1){
				PlayerSession.getInstance().SaveIsFirstEnterBossLevel();
				DataEyeEvent.GetInstance().FirstTimeEnterBossLevelPlayerCount();
			}
			// The daily flag works the other way from the lifetime one above: 0 means not yet
			// played today, and it is set to 1 before the daily event is sent.
			if(PlayerSession.getInstance().PlayerInfo.IsFirstPlayBossLevelEveryday==0){
				PlayerSession.getInstance().SaveIsFirstPlayBossLevelEveryday(1);
				DataEyeEvent.GetInstance().EverydayFirstTimeEnterBossLevelPlayerCount();
			}
			DataEyeEvent.GetInstance().EverydayEnterBossLevelTimes();
			
		} else {
			PopViewCloseControl.GetInstance ().CloseAllPop ();
			PopViewCloseControl.GetInstance ().ShowPop (MenuPopEnum.UnClockRole);
		}
		
	}
}
