/*
 * Tracks the player's progress through chains of achievements, one chain per category, and shows a
 * popup when a step is reached. IintAllAchievement must run before any Change method, because it
 * builds each category's list and those fields stay null until then. Each Change method starts a
 * coroutine that waits one frame and hands the progress value to the category's
 * AchieveTypeStatueModel. When OperationThisType returns a nonzero achievement id, ShowTips looks
 * it up in config, shows the finish popup and records it in PlayerSession.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AchievementController : MonoBehaviour 
{
	/// <summary>
	/// One list of unfinished achievements per category, filled by IintAllAchievement.
	/// </summary>
	private AchieveTypeStatueModel totalRunDistanceType = null;
	private AchieveTypeStatueModel totalGoldCoinList = null;
	private AchieveTypeStatueModel totalRoleUnlockList = null;
	private AchieveTypeStatueModel totalRoleFullLvList = null;
	private AchieveTypeStatueModel totalLuckDrawTimesList = null;
	private AchieveTypeStatueModel totalSignInDaysList = null;
	private AchieveTypeStatueModel newPlayerGideList = null;
	private AchieveTypeStatueModel onceRunScoreList = null;
	
	/// <summary>
	/// Config id where each category's chain starts; InitList follows next ids from here. The
	/// role-unlock start id comes from MyParameter, and ShowTips compares against that same value.
	/// </summary>
	private int totalRunDistanceId = 10001;
	private int totalGoldCionId = 10086;
	private int totalRoleUnlockId = MyParameter.unlockHeroCountAchieveId;
	private int totalRoleFullLvId = 10181;
	private int totalLuckDrawTimesId = 10242;
	private int totalSignInDaysId = 10202;
	private int newPlayerGideId = 10261;
    private int onceRunScoreId = 10260;
	
	/// <summary>
	/// Set only in Start, so getInstance returns null until this component's Start has run.
	/// </summary>
	private static AchievementController instance = null;  
	
	// Use this for initialization
	void Start () 
	{
		instance = this;
	}
	
	public static AchievementController getInstance()  
    {  
        return instance;  
    }
	
	//得到所有成就
	public void IintAllAchievement()
	{
		totalRunDistanceType = InitList(totalRunDistanceId);
		totalGoldCoinList = InitList(totalGoldCionId);
		totalRoleUnlockList = InitList(totalRoleUnlockId);
		totalRoleFullLvList = InitList(totalRoleFullLvId);
		totalLuckDrawTimesList = InitList(totalLuckDrawTimesId);
		totalSignInDaysList = InitList(totalSignInDaysId);
		newPlayerGideList = InitList(newPlayerGideId);
        onceRunScoreList = InitList(onceRunScoreId);
	}
	
	/// <summary>
	/// Walks one chain. For each id it reads the player's record and the config entry, then moves
	/// to the config's next id, stopping after the entry whose next id is 0. The next id is read
	/// before the finish check, so the last entry is still examined, and only entries with IsFinish
	/// 0 are added. Example: in a chain of three where only the first is finished, the list gets
	/// the other two. Any exception during the walk, such as from a null model, is logged with the
	/// first id, and the entries gathered so far are returned.
	/// </summary>
	private AchieveTypeStatueModel InitList(int firstId)
	{
		AchieveTypeStatueModel model = new AchieveTypeStatueModel();
		try
		{
			int achieveId = firstId;
			bool isContinue = true;
			while(isContinue)
			{
				AchieveModel pModel = PlayerSession.getInstance().GetAchieveModelById(achieveId);
				AchieveModel cModel = ConfigContext.GetInstance().GetAchieveById(achieveId);
				if(cModel.getNextId() == 0)
				{
					isContinue = false;
				}
				else
				{
					achieveId =cModel.getNextId();
				}
				
				if(pModel.IsFinish ==0)
				{
					model.AddAchieveToList(pModel);
				}
			}
		}
		catch(System.Exception)
		{
			Debug.Log("error firstId-->" + firstId);
		}
		return model;
	}
	
	public void ChangeTotalRunDistanceAchieve(int progress)
	{
		StartCoroutine(TotalRunDistanceAchieve(progress));
	}
	
	/// <summary>
	/// The yield defers the update to the next frame. Once IsFinishAll is set, the category is
	/// skipped entirely.
	/// </summary>
	private IEnumerator TotalRunDistanceAchieve(int progress)
	{
		yield return null;
		if(!totalRunDistanceType.IsFinishAll)
		{
			int finishedId = totalRunDistanceType.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	/// <summary>
	/// Does the same update as the coroutine path, but in the caller's frame and without the
	/// one-frame wait; only the popup is deferred.
	/// </summary>
	public void BUGTotalRunDistanceAchieve(int progress)
	{
		if(!totalRunDistanceType.IsFinishAll)
		{
			int finishedId = totalRunDistanceType.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	public void ChangeTotalGoldCoinAchieve(int progress)
	{
		StartCoroutine(TotalGoldCoinAchieve(progress));
	}
	
	private IEnumerator TotalGoldCoinAchieve(int progress)
	{
		yield return null;
		if(!totalGoldCoinList.IsFinishAll)
		{
			int finishedId = totalGoldCoinList.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	public void BUGTotalGoldCoinAchieve(int progress)
	{
		if(!totalGoldCoinList.IsFinishAll)
		{
			int finishedId = totalGoldCoinList.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	public void ChangeNewPlayerGideAchieve(int progress)
	{
		StartCoroutine(NewPlayerGideAchieve(progress));
	}
	
	/// <summary>
	/// Updates progress like the other categories but starts no popup for a finished id.
	/// </summary>
	private IEnumerator NewPlayerGideAchieve(int progress)
	{
		yield return null;
		if(!newPlayerGideList.IsFinishAll)
		{
			int finishedId = newPlayerGideList.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
			}
		}
	}
	
	public void ChangeRoleUnlockAchieve(int progress)
	{
		StartCoroutine(RoleUnlockAchieve(progress));
	}
	
	/// <summary>
	/// Unlike the other categories, this one closes every open popup when nothing finishes or the
	/// chain is already all finished, provided PopViewCloseControl exists.
	/// </summary>
	private IEnumerator RoleUnlockAchieve(int progress)
	{
		yield return null;
		if(!totalRoleUnlockList.IsFinishAll)
		{
			int finishedId = totalRoleUnlockList.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
			else
			{
				if(PopViewCloseControl.GetInstance() != null)
				{
					PopViewCloseControl.GetInstance().CloseAllPop();
				}
			}
		}
		else
		{
			if(PopViewCloseControl.GetInstance() != null)
			{
				PopViewCloseControl.GetInstance().CloseAllPop();
			}
		}
	}
	
	public void ChangeRoleFullLvAchieve(int progress)
	{
		StartCoroutine(RoleFullLvAchieve(progress));
	}
	
	private IEnumerator RoleFullLvAchieve(int progress)
	{
		yield return null;
		if(!totalRoleFullLvList.IsFinishAll)
		{
			int finishedId = totalRoleFullLvList.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	public void ChangeLuckDrawTimesAchieve(int progress)
	{
		StartCoroutine(LuckDrawTimesAchieve(progress));
	}
	
	private IEnumerator LuckDrawTimesAchieve(int progress)
	{
		yield return null;
		if(!totalLuckDrawTimesList.IsFinishAll)
		{
			int finishedId = totalLuckDrawTimesList.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	public void ChangeSignInDaysAchieve(int progress)
	{
		StartCoroutine(SignInDaysAchieve(progress));
	}
	
	private IEnumerator SignInDaysAchieve(int progress)
	{
		yield return null;
		if(!totalSignInDaysList.IsFinishAll)
		{
			int finishedId = totalSignInDaysList.OperationThisType(progress, 0);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	public void ChangeOnceGetScoreAchieve(int progress)
	{
		StartCoroutine(OnceGetScoreAchieve(progress));
	}
	
	/// <summary>
	/// The only category that passes 1 as OperationThisType's second argument; the others pass 0.
	/// </summary>
	private IEnumerator OnceGetScoreAchieve(int progress)
	{
		yield return null;
		if(!onceRunScoreList.IsFinishAll)
		{
			int finishedId = onceRunScoreList.OperationThisType(progress, 1);
			if(finishedId != 0)
			{
				StartCoroutine(ShowTips(finishedId));
			}
		}
	}
	
	/// <summary>
	/// Waits a frame, then shows the finish popup when the menu popup controller exists. When the
	/// gameplay popup controller exists, the achievement is queued in PlayerSession. For the
	/// role-unlock start id it also opens the gameplay finish popup, filled with the first queued
	/// achievement rather than this one. Both branches run when both controllers exist.
	/// </summary>
	private IEnumerator ShowTips(int achieveId)
	{
		yield return null;
		AchieveModel cModel = ConfigContext.GetInstance().GetAchieveById(achieveId);
		if(PopViewCloseControl.GetInstance() != null)
		{
			PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.ShowFinishTitleSuccess);
			ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(cModel);
		}
		if(PopViewGamePlayControl.getInstance() != null)
		{
			PlayerSession.getInstance().AddNewFinishAchieve(cModel);

			if(achieveId == MyParameter.unlockHeroCountAchieveId)
			{
				if(PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
				{
					PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
					ShowFinishTitleSuccess.GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
				}
			}
		}
	}
}
