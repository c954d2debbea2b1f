/*
 * Center door of a map tile. The first hero contact per enable, outside game over, starts
 * TriggerAction. Once the activity is finished, TriggerAction does nothing. Otherwise it starts
 * AddTile, ChangeHeroSpeed and SubDistanceAchieve a frame apart, then applies the tile's boss war
 * setup. isTrigger latches the action and is cleared in OnDisable, so a reused tile fires again.
 */
using UnityEngine;
using System.Collections;

public class TriggerDoorCenter : MonoBehaviour {

    public MapTile mapTile;
    private bool isTrigger;

    void Start () {
        // Keeps x and y but fixes local z at 10 within the tile.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 10);
	}
	
	
    void OnTriggerEnter(Collider other)
    {
	
        if (other.CompareTag(HeroController.HERO)&& GamePlay.main.gameStatus != GameStatusEnum.GameOver && !isTrigger)
        {
            isTrigger = true;
            StartCoroutine("TriggerAction");
        }
        
    }

    /// <summary>
    /// Same checks as OnTriggerEnter, so a hero already inside when the conditions first hold still
    /// fires the action once.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag(HeroController.HERO) && GamePlay.main.gameStatus != GameStatusEnum.GameOver && !isTrigger)
        {
            isTrigger = true;
            StartCoroutine("TriggerAction");
        }
    }

    private IEnumerator TriggerAction()
    {
		if(!PlayerSession.getInstance().IsFinishActivity)
		{	
			// Each started coroutine also waits a frame before working, so the three jobs run in
			// successive frames.
			yield return null;
			//通知地图加一个block
			StartCoroutine("AddTile");
				
			yield return null;
			//改变英雄速度
			StartCoroutine("ChangeHeroSpeed");	
				
				yield return null;
				//计算并统计可读进度
				StartCoroutine("SubDistanceAchieve");
				// Boss setup runs in the same frame SubDistanceAchieve is started. A nonzero boss
				// war id loads the BossModel, and bossId changes only when that model's boss id is
				// nonzero. gameType becomes Boss even when the boss war id is 0.
				if (null != mapTile && mapTile.getBossWar() == BossWarEnum.BossWar)
				{
					if (mapTile.getBossWarId() != 0)
					{
						BossModel model = ConfigContext.GetInstance().GetBossById(mapTile.getBossWarId());
						PlayerSession.getInstance().heroController.setBossModel(model);
						if (model.getBossId() != 0)
						{
							PlayerSession.getInstance().heroController.bossId = model.getBossId();
						}
					}
					PlayerSession.getInstance().heroController.gameType = GameTypeEnum.Boss;
	

					//通知英雄进入boss战
					PlayerSession.getInstance().heroController.TriggerBoss(this.transform.position);

                    PlayerSession.getInstance().heroMoveController.StopHorizontalMove(false); //左右恢复可动状态
                }
                if (mapTile.getBossWarPrize())
                {
                    PlayerSession.getInstance().itemController.DestroyItemsByBossId(GameAssetPool.BossWarPrizeId);
                }
                
			}
        
    }
    IEnumerator SubDistanceAchieve()
    {
		yield return null;
		// Distance counts only when no activity is running (NowActivityId 0).
		if(PlayerSession.getInstance().NowActivityId == 0)
		{
			PlayerSession.getInstance().PlayDistance+= mapTile.getDistance();
			// The first milestone moves ShowDistance from FIVE_HUNDRED to THOUSAND, and later
			// passes add THOUSAND. If one tile lifts PlayDistance past THOUSAND while ShowDistance
			// is FIVE_HUNDRED, both checks fire: the dialogue shows twice and ShowDistance ends at
			// 2×THOUSAND.
			if(PlayerSession.getInstance().PlayDistance > PlayerSession.getInstance().ShowDistance && PlayerSession.getInstance().ShowDistance == GameConfig.FIVE_HUNDRED)
	        {
				GamePlayPanelController.getInstance().ShowDialogueText((int)DialogueEnum.DistanceDialogue);
				PlayerSession.getInstance().ShowDistance = GameConfig.THOUSAND;
	        }
			
	        if(PlayerSession.getInstance().PlayDistance > PlayerSession.getInstance().ShowDistance)
	        {
				GamePlayPanelController.getInstance().ShowDialogueText((int)DialogueEnum.DistanceDialogue);
				PlayerSession.getInstance().ShowDistance += GameConfig.THOUSAND;
				
	        }	
		        PlayerSession.getInstance().DistanceAchieveIndex += mapTile.getDistance();
		        // Reaching FIVE_HUNDRED resets the counter to 0 and credits exactly FIVE_HUNDRED
		        // to the distance achievement and both daily quest kinds; any excess is not
		        // carried over.
		        if(PlayerSession.getInstance().DistanceAchieveIndex >= GameConfig.FIVE_HUNDRED)
		        {
		            PlayerSession.getInstance().DistanceAchieveIndex = 0;
					AchievementController.getInstance().ChangeTotalRunDistanceAchieve(GameConfig.FIVE_HUNDRED);
		            DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType, DailyQuestType.AccumulateType_Distance, GameConfig.FIVE_HUNDRED);
					DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType, DailyQuestType.OnceType_Distance, GameConfig.FIVE_HUNDRED);
		        }
		  }
    }

    IEnumerator AddTile()
    {
		yield return null;
		// Only activity runs request a new Default tile here.
		if(PlayerSession.getInstance().NowActivityId == 0)
		{
		}
		else
		{
			 PlayerSession.getInstance().mapController.UpdateTile(RoadDirectionTypeEnum.Default);
		}

    }

    IEnumerator ChangeHeroSpeed()
    {
        yield return null;
		if (null != mapTile)
		{

	
			// The tile's speed and sort type apply only when the paper airplane, wing and woNiu
			// statuses are all Invalid.
			if(PlayerSession.getInstance().heroController.paperAirplaneSkillStatus == PaperAirplaneSkillStatus.Invalid
	           && PlayerSession.getInstance().heroController.wingSkillStatus == WingSkillStatus.Invalid
	           && PlayerSession.getInstance().heroController.woNiuStatus == WoNiuStatus.Invalid)
	        {
		       
		        GamePlay.main.currenTileSortType = this.mapTile.getTileSortType();
		        PlayerSession.getInstance().heroMoveController.setMoveSpeed(mapTile.getHeroSpeed());
		        // Animator speed follows the truncated tile speed. 15 gives 1.0, and each step up
		        // to 20 adds 0.1. Speeds 20 through 27 give 1.5, and anything else gives 1.0. For
		        // example, 17.9 becomes 17 and gives 1.2.
		        switch((int)mapTile.getHeroSpeed())
		        {
		        case 15:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1f);
		            break;
		        case 16:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.1f);
		            break;
		        case 17:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.2f);
		            break;
		        case 18:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.3f);
		            break;
		        case 19:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.4f);
		            break;
		        case 20:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		        case 21:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		        case 22:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		        case 23:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		        case 24:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		        case 25:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		        case 26:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		        case 27:

		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1.5f);
		            break;
		    
		        default:
		            PlayerSession.getInstance().heroMoveController.setAnimatorSpeed(1f);
		            break;
		        }
	        }
		}
		else
		{
			Debug.Log("error mapTile");
		}
    }
    void OnDisable()
    {
        isTrigger = false;
    }
}
