/*
 * Runs one activity level per game, keyed by the activity id in PlayerSession. Start must be
 * called first: with a nonzero id it clears the finished flag, loads the config model and seeds
 * the session's map tile count, plus CompleteValue and RemainTime for the timed types. Gameplay
 * then ends the activity through one of three calls: reaching the end, the timer running out, or
 * the boss being beaten. Each call switches the camera, marks the activity finished, grants the
 * prize and notifies the panel only for the types that win on that path, and then clears spawned
 * items.
 */
using UnityEngine;
using System;

/// <summary>
/// A plain class with a lazily created singleton, not a Unity component.
/// </summary>
public class ActivityController
{
	//activityModel
	private int nowActivityId;
	/// <summary>
	/// Config for the running activity; it stays null when Start finds id 0.
	/// </summary>
	private ActivityModel model;

	//是否开启活动
	private DateTime startTime;
	private DateTime currentTime;
	
	#region singleton
	private static ActivityController _instance = null;
	
	public static ActivityController GetInstance()
	{
		if( _instance == null )
		{
			_instance = new ActivityController();
		}
		
		return _instance;
	}
	#endregion

	public void Start ()
	{
		nowActivityId = PlayerSession.getInstance().NowActivityId;
		
		if(nowActivityId != 0)
		{
			PlayerSession.getInstance().IsFinishActivity = false;
			StartAcitvity();
		}
		else
		{
			return;
		}
	}
	
	private void StartAcitvity()
	{
		model = ConfigContext.GetInstance().GetActivityById(nowActivityId);
		
		//一开始只显示一小段地图
		PlayerSession.getInstance().MapTileCount = model.getStartTileCount();
		// The activity id doubles as an ActivityTypeEnum value, so config ids must match the enum.
		switch((ActivityTypeEnum)nowActivityId)
		{
			case ActivityTypeEnum.LimitRace:
				PlayerSession.getInstance().CompleteValue = model.getCompleteValue();
				PlayerSession.getInstance().RemainTime = model.getCompleteValue();
				break;
			case ActivityTypeEnum.GetStar:
				PlayerSession.getInstance().setGoldCoins(0);
				break;
			case ActivityTypeEnum.ThirtySeconds:
				//活动CompleteValue表示活动总时间
				PlayerSession.getInstance().CompleteValue = model.getCompleteValue();
				PlayerSession.getInstance().RemainTime = model.getCompleteValue();
				break;
			case ActivityTypeEnum.HTLChallenge:
				//活动CompleteValue表示活动总时间
				PlayerSession.getInstance().CompleteValue = model.getCompleteValue();
				PlayerSession.getInstance().RemainTime = model.getCompleteValue();
				break;
			case ActivityTypeEnum.SheerBucket:
				//活动CompleteValue表示活动总时间
				PlayerSession.getInstance().CompleteValue = model.getCompleteValue();
				PlayerSession.getInstance().RemainTime = model.getCompleteValue();
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// Returns true once the session's tile count passes the config end count; for example, an end
	/// count of 20 becomes true at 21. Needs model, so Start must have found a nonzero id.
	/// </summary>
	public bool GetFinishInfo()
	{
		if(PlayerSession.getInstance().MapTileCount > model.getEndTileCount())
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Only this end path also makes the hero invincible. For GetStar the prize depends on the
	/// activity coins reaching CompleteValue. ThirtySeconds and HTLChallenge do nothing here.
	/// </summary>
	public void EndStartActivity()
	{
		CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.Activity);//相机动画
		PlayerSession.getInstance().heroController.setInvincibleSkill(true);//主角保护
		PlayerSession.getInstance().IsFinishActivity = true;
		switch((ActivityTypeEnum)nowActivityId)
		{
			case ActivityTypeEnum.LimitRace:
				SaveActivityPrize();
				NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, true);
				break;
			case ActivityTypeEnum.GetStar:
			if(PlayerSession.getInstance().PlayActivityGoldCoins >= model.getCompleteValue())
			{
				SaveActivityPrize();
				NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, true);
			}
			else
			{
				NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, false);
			}
				break;
			case ActivityTypeEnum.ThirtySeconds:

				break;
			case ActivityTypeEnum.HTLChallenge:

				break;
			case ActivityTypeEnum.SheerBucket:
				SaveActivityPrize();
				NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, true);
				break;
			case ActivityTypeEnum.None:
				break;
			default:
				break;
		}
		DisableActivityItems();
	}
	
	/// <summary>
	/// On this path ThirtySeconds wins, while LimitRace and SheerBucket report a loss.
	/// </summary>
	public void ActivityTimeOver()
	{
		CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.Activity);//相机动画
		PlayerSession.getInstance().IsFinishActivity = true;
		switch((ActivityTypeEnum)nowActivityId)
		{
			case ActivityTypeEnum.LimitRace:
			NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, false);
				break;
			case ActivityTypeEnum.GetStar:
				break;
			case ActivityTypeEnum.ThirtySeconds:
				SaveActivityPrize();
				NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, true);
				break;
			case ActivityTypeEnum.HTLChallenge:
				break;
			case ActivityTypeEnum.SheerBucket:
				NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, false);
				break;
			case ActivityTypeEnum.None:
				break;
			default:
				break;
		}
		DisableActivityItems();
	}
	
	/// <summary>
	/// Only HTLChallenge reacts here, saving the prize and sending the boss level run time to
	/// DataEyeEvent.
	/// </summary>
	public void ActivityBossOver()
	{
		CameraController.Instance.cameraPoint.setCameraMoveType(CameraMoveType.Activity);//相机动画
		PlayerSession.getInstance().IsFinishActivity = true;
		switch((ActivityTypeEnum)nowActivityId)
		{
			case ActivityTypeEnum.LimitRace:
				break;
			case ActivityTypeEnum.GetStar:
				break;
			case ActivityTypeEnum.ThirtySeconds:
				break;
			case ActivityTypeEnum.HTLChallenge:
				SaveActivityPrize();
				NotifyUtil.SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum.OnActivityFinish, true);
                DataEyeEvent.GetInstance().BossLevelRunTime( (int)GamePlay.main.bossLevelGameTime() );
				break;
			case ActivityTypeEnum.SheerBucket:
				break;
			case ActivityTypeEnum.None:
				break;
			default:
				break;
		}
		DisableActivityItems();
	}
	
	//取出物品池中的Item 并关闭
	private void DisableActivityItems()
	{
		PlayerSession.getInstance().itemController.DestroyAllItems();
	}
	
	/// <summary>
	/// Counts plays against the config maximum and grants the prize only below it. With a maximum
	/// of 3, a count of 2 becomes 3 and the prize is given; a count of 3 is set to 4 with no prize.
	/// </summary>
	private void SaveActivityPrize()
	{
		if(model == null)
		{
			Debug.Log("activity model is null");
			return;
		}
		
		ActivityModel activityModel = PlayerSession.getInstance().GetActivityModelById(model.getId());
		
		if(activityModel.PlayTimes < model.getMaxPlayTimes())
		{
			PlayerSession.getInstance().ChangeActivityPlayTimesById(model.getId(), activityModel.PlayTimes + 1);
			
			string winPrize = model.getPrize();
			// IndexOf returns -1 when there is no ';', so "3010,1000" is saved whole and
			// "3010,1000;3020,5" is saved as two prizes.
			if(winPrize.IndexOf(';') <= 0)
			{
				SaveOnePrize(winPrize);
			}
			else
			{
				string[] singlePrize = winPrize.Split(';');
				
				for(int i = 0;i < singlePrize.Length;i++)
				{
					SaveOnePrize(singlePrize[i]);
				}
			}
		}
		else
		{
			PlayerSession.getInstance().ChangeActivityPlayTimesById(model.getId(), model.getMaxPlayTimes() + 1);
		}
	}
	
	private void SaveOnePrize(string onePrize)
	{
		// "itemId,count", e.g. "3010,1000".
		string[] prize = onePrize.Split(',');
		// Both parts must be integers; a piece without a ',' or with non-numeric text throws.
		BuyAndRechargeUtil.SaveItem(int.Parse(prize[0]), int.Parse(prize[1]));
	}
}
