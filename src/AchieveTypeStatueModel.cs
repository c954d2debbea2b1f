using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// The player's unfinished steps of one achievement chain, in chain order, and the progress that
/// finishes them. Progress is kept per achievement type in PlayerSession.
/// </summary>
public class AchieveTypeStatueModel {
	private List<AchieveModel> achieveList = new List<AchieveModel>();

	public AchieveTypeStatueModel ()
	{
	}

	/// <summary>
	/// True when no step of the chain is left unfinished.
	/// </summary>
	public bool IsFinishAll{
		get{return achieveList.Count == 0;}
	}

	public void AddAchieveToList(AchieveModel model)
	{
		achieveList.Add(model);
	}

	/// <summary>
	/// Adds progress (isOnce 0) or records a single run's value when it beats the saved one
	/// (isOnce 1), then finishes every step the progress reaches. Returns the id of the last step
	/// finished now, or 0.
	/// </summary>
	public int OperationThisType(int progress, int isOnce)
	{
		if(achieveList.Count == 0){
			return 0;
		}
		AchieveTypeEnum type = achieveList[0].getAchieveType();
		int oldProgress = PlayerSession.getInstance().GetAchieveOldProgress(type);
		int newProgress = oldProgress + progress;
		if(isOnce == 1){
			newProgress = Mathf.Max(oldProgress, progress);
		}
		PlayerSession.getInstance().SaveAchieveTotalInfo(type, newProgress);

		int finishId = 0;
		while(achieveList.Count > 0 && newProgress >= achieveList[0].getParameter()){
			finishId = achieveList[0].Id;
			PlayerSession.getInstance().SaveAchieveModelIsFinish(finishId);
			achieveList.RemoveAt(0);
		}
		return finishId;
	}
}
