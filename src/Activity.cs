/*
 * One entry in the activity popup. Pressing its start button checks the selected hero. An unlocked
 * hero records this entry's activityId in PlayerSession and switches to the PlayGame level. A
 * locked hero records the id, closes the popup through ActivityPopupPanel.main and hands over to
 * the main menu's ShowUnClockOrStart.
 */
using UnityEngine;

public class Activity : MonoBehaviour {

    public Transform startActivity;
    public UISprite bgSprite;
    public UILabel activityNameLabel;
    public UISprite[] awardIconSprite;
    public UILabel[] awradNumLabel;
    
    public UILabel leftPlayTimesLabel;
	
	public int activityId = 1212;

   
	public void setId(int id)
	{
		activityId = id;
	}
	
	public void setLeftPlayTimesLabel(int times)
	{
		leftPlayTimesLabel.text = times.ToString();
	}
	
    public void setBgSprite(string bgName)
    {
        bgSprite.spriteName = bgName;
    }
    public void setActivityName(string activityNameStr)
    {
    }
    public void setAwardSprite(string prizeStr)
    {
    }
    public void setAwardLabel(int awardNum)
    {
    }


    void Start () {
        UIEventListener.Get(startActivity.gameObject).onClick += StartActivityHandler;
    }

    private void StartActivityHandler(GameObject go)
    {
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		int id = PlayerSession.getInstance().selectHeroId;
		HeroModel hero = PlayerSession.getInstance().GetHeroModelById(id);
		// IsUnLock of 1 is the only value that starts the level; any other value takes the locked
		// branch.
		if(hero.IsUnLock == 1)
		{
			PlayerSession.getInstance().NowActivityId = activityId;
   		    LoadingController.Instance.SwitchLevel("PlayGame", false);
			PlayerSession.getInstance().PlayGameTimes ++;
			// Maps the selected hero id to CurrentHeroIndex. The numbers do not follow the order
			// of the checks: xxx gets 3 and xhh gets 4. An id that matches none leaves the index
			// unchanged.
			if(PlayerSession.getInstance().selectHeroId == MyParameter.xyyHeroId)
			{
				PlayerSession.getInstance().CurrentHeroIndex = 0;
			}
			if(PlayerSession.getInstance().selectHeroId == MyParameter.myyHeroId)
			{
				PlayerSession.getInstance().CurrentHeroIndex = 1;
			}
			if(PlayerSession.getInstance().selectHeroId == MyParameter.lyyHeroId)
			{
				PlayerSession.getInstance().CurrentHeroIndex = 2;
			}
			if(PlayerSession.getInstance().selectHeroId == MyParameter.xhhHeroId)
			{
				PlayerSession.getInstance().CurrentHeroIndex = 4;
			}
			if(PlayerSession.getInstance().selectHeroId == MyParameter.xxxHeroId)
			{
				PlayerSession.getInstance().CurrentHeroIndex = 3;
			}
			if(PlayerSession.getInstance().selectHeroId == MyParameter.fyyHeroId)
			{
				PlayerSession.getInstance().CurrentHeroIndex = 5;
			}
			//保存是否是第一次开始Boss战关卡
			if(PlayerSession.getInstance().PlayerInfo.IsFirstEnterBossLevel ==1)
			{
				PlayerSession.getInstance().SaveIsFirstEnterBossLevel();
			}
		}
		else
		{
			// The id is stored even for a locked hero, so NowActivityId is already set when the
			// main menu flow runs.
			PlayerSession.getInstance().NowActivityId = activityId;
			ActivityPopupPanel.main.ClosePanel();
		   	MainMenuPanel.main.ShowUnClockOrStart();
		
		}
    }
}
