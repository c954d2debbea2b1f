/*
 * Collects a gold coin when a collider tagged HeroController.HERO or HeroController.WIDICHONGCI
 * enters its trigger. In normal play it credits gold, score and achievement progress; in an
 * activity it only counts the coin. While the hero's magnet or super magnet skill is active, a
 * per-frame coroutine enlarges the collider so the coin is caught from farther away, and a second
 * coroutine pulls it toward the hero. Positions and the collider center captured in Start are
 * restored on disable, so a re-enabled coin starts from where it was placed.
 */
using UnityEngine;
using System.Collections;

public class GoldCoinRoot : ItemSpawn {
	public Transform subGoldCoin;
	private Vector3 goldCoinsPosition;	
	private Vector3 boxColliderCenter;
	public float boxColliderSize=0.6f;
	/// <summary>
	/// Collider size used outside the magnet effect; both OnDisable and changeBoxcollider(false)
	/// put it back.
	/// </summary>
	public Vector3 bcSizeNormal = new Vector3(0.6f,0.6f,0.6f);
	private Vector3 subGoldCoinsLocationPosition;
	
	private bool isMagnetEffect = false;
	private bool isTrigger = false;
	public BoxCollider boxCollider;
	/// <summary>
	/// True means no pull is running; the pull loop in moveGoldCoin runs only while this is false.
	/// </summary>
	private bool isMoveOver  =true;
	/// <summary>
	/// Set while the magnet has enlarged the collider, so the inspector shrinks it only once after
	/// the magnet ends.
	/// </summary>
	private bool isMagentOver = false;
    public GoldType goldType;
	
	private float time=0;
	private Vector3 wantedPosition;
	private Vector3 currentPosition;
	
	bool isInspector  = true;
	/// <summary>
	/// Pull duration in seconds; the Lerp fraction is time divided by this.
	/// </summary>
	private float spentTime = 0.5f;
		
	/// <summary>
	/// Captures the placement values that OnDisable and ChangeGameObjectHeight restore, so both
	/// rely on Start having run.
	/// </summary>
	private void Start () {
		boxColliderCenter = boxCollider.center;
		goldCoinsPosition = gameObject.transform.localPosition;
		subGoldCoinsLocationPosition=subGoldCoin.localPosition;
	}
	
	/// <summary>
	/// Polls the hero's two magnet skills each frame until OnDisable clears isInspector; Unity also
	/// stops coroutines on deactivation, and OnEnable starts a fresh one.
	/// </summary>
	private IEnumerator heroSkillStatusInspector(){
		while(isInspector){
			if(PlayerSession.getInstance().heroController.magentSkillStatus == SkillStatus.SkillActive || PlayerSession.getInstance().heroController.superMagnetSkillStatus == SkillStatus.SkillActive){
				changeBoxcollider(true);
				isMagentOver = true;
			}else{
				if(isMagentOver){
				  changeBoxcollider(false);
				  isMagentOver = false;
				}
			}
			yield return null;
		}
	}

	private void OnEnable(){
		// Resets the pull timer and state so a re-enabled coin can be pulled again.
		isMoveOver = true;
		time = 0;
		isInspector = true;
		StartCoroutine(heroSkillStatusInspector());
	}

	/// <summary>
	/// Undoes magnet effects: normal collider size, the original local position after any pull, and
	/// cleared trigger flags.
	/// </summary>
	private void OnDisable(){
	    if(boxCollider != null){
			boxCollider.size = bcSizeNormal;
		}
		gameObject.transform.localPosition = goldCoinsPosition;
		time = 0;
		isMoveOver = true;
		isMagnetEffect =false;
		isTrigger = false;
	    isInspector = false;
	}

	private void OnTriggerEnter(Collider other){
		if(other.CompareTag(HeroController.HERO) || other.CompareTag(HeroController.WIDICHONGCI)){
		    // Marks the coin as handled so OnTriggerStay skips it.
		    isTrigger = true;
			if(PlayerSession.getInstance().heroController.magentSkillStatus == SkillStatus.SkillActive 
			   || PlayerSession.getInstance().heroController.superMagnetSkillStatus == SkillStatus.SkillActive){
			    // The coin is credited below right away, before the pull reaches the hero.
			    StartCoroutine(moveGoldCoin());
			}else{
				// Magnet ended while this coin was still enlarged: shrink back instead of
				// collecting, since the hero is only inside the wide box; it scores when collected.
				if(isMagnetEffect == true){
					changeBoxcollider(false);
					return;
				}else{
					// With no magnet the pickup is immediate: play the pickup skill at the coin
					// and hide it.
					PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.GetGoldCionSkillId,transform.position);
					gameObject.SetActive(false);
				}
			}

			if(PlayerSession.getInstance().NowActivityId == 0){
			
				// Every 100 coins in normal play, the achievement and both daily quests receive
				// GoldCoinStep times 100; for example, a step of 2 reports 200 and the counter
				// resets to 0.
				PlayerSession.getInstance().GoldAchieveIndex++;
				if(PlayerSession.getInstance().GoldAchieveIndex>=100){
					AchievementController.getInstance().ChangeTotalGoldCoinAchieve(PlayerSession.getInstance().GoldCoinStep*100);
					DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.AccumulateType,DailyQuestType.AccumulateType_GoldCoin,PlayerSession.getInstance().GoldCoinStep*100);
					DailyQuestController.GetInstance().DoDailyQuest(DailyQuestType.OnceType,DailyQuestType.OnceType_GoldCoin,PlayerSession.getInstance().GoldCoinStep*100);
					PlayerSession.getInstance().GoldAchieveIndex=0;
				}
			}
			if(PlayerSession.getInstance().NowActivityId == 0){
				// Big coins add a flat 10 gold and other coins add GoldCoinStep; either way the
				// score rises by 20 times the step, for example 40 for a step of 2.
				if(goldType == GoldType.Big){
					PlayerSession.getInstance().setGoldCoins(10);
					if(GamePlay.main.gamePerformance != GamePerformanceEnum.Low){
					   GamePlayPanelController.getInstance().ShowGoldScore(10);
					}
				}else{
					PlayerSession.getInstance().setGoldCoins(PlayerSession.getInstance().GoldCoinStep);
				}
			// Floating-text effects are skipped on low performance.
			if(GamePlay.main.gamePerformance != GamePerformanceEnum.Low){
				PlayerSession.getInstance().ShowSocreController.ShowAlert(PlayerSession.getInstance().GoldCoinStep,PlayerSession.getInstance().heroController.getFlyStarPoint().position,FlyItemTypeEnum.GoldCoin);
			}
			PlayerSession.getInstance().setPlayScore(20*PlayerSession.getInstance().GoldCoinStep);
			}else{
				// In an activity only the activity coin count rises.
				PlayerSession.getInstance().PlayActivityGoldCoins++;
			}
		}
	}
	
	private void OnTriggerStay(Collider other){
		// Covers a hero already inside the box whose contact was not handled by OnTriggerEnter;
		// this path adds no gold or score itself.
		if(other.CompareTag(HeroController.HERO) && !isTrigger || other.CompareTag(HeroController.WIDICHONGCI) && !isTrigger){
			isTrigger = true;
			if(PlayerSession.getInstance().heroController.magentSkillStatus == SkillStatus.SkillActive 
			   || PlayerSession.getInstance().heroController.superMagnetSkillStatus == SkillStatus.SkillActive){
			    StartCoroutine(moveGoldCoin());
			}else{
				if(isMagnetEffect == true){
					changeBoxcollider(false);
				}else{
					PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.GetGoldCionSkillId,transform.position);
					gameObject.SetActive(false);
				}
			} 
		}
	}

	public void changeIsMove(){
	    isMoveOver = false;
	}
	
	/// <summary>
	/// Hides the coin and plays the pickup skill at the hero's coin point, the same as when a pull
	/// arrives.
	/// </summary>
	public void hideGameObject(){
		gameObject.SetActive(false);
		PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.GetGoldCionSkillId, PlayerSession.getInstance().heroController.goldCoinColliderPoint.position);
	}
	
	public void changeBoxcollider(bool active){
		// The flag records that the wide 12 by 12 by 24 box is in place, and false restores
		// bcSizeNormal.
		isMagnetEffect = active;
		if(active == true){
			boxCollider.size = new Vector3(12,12,24);
		}else{
			boxCollider.size = bcSizeNormal;
		}
	}
	
	public void ChangeGameObjectHeight(bool active){
		if(active){
			// Lifts the visible coin and its collider center to local height 11 while keeping x
			// and z.
			subGoldCoin.localPosition = new Vector3(subGoldCoinsLocationPosition.x,11.0f,subGoldCoinsLocationPosition.z);
			boxCollider.center = new Vector3(boxColliderCenter.x,11.0f,boxColliderCenter.z);
		}else{
			subGoldCoin.localPosition = subGoldCoinsLocationPosition;
			boxCollider.center = boxColliderCenter;
		}
		
	}
	
	private IEnumerator moveGoldCoin(){
		// Each frame lerps from the current position toward the moving hero point by
		// time/spentTime, so each step closes more of the gap; at 0.25 s of 0.5 s it closes half
		// the remaining distance.
		changeIsMove();
		while(time < spentTime && !isMoveOver){
			 wantedPosition = PlayerSession.getInstance().heroController.goldCoinColliderPoint.position;
			 currentPosition = transform.position;
			currentPosition = Vector3.Lerp(currentPosition, wantedPosition, time / spentTime);
			transform.position = currentPosition;
			time = time + Time.deltaTime;
			  // Within 0.2 units the coin counts as arrived and is hidden; if 0.5 s pass first,
			  // the loop simply ends.
			  if(Vector3.Distance(transform.position, wantedPosition) < 0.2f)
			    {
			        isMoveOver = true;
			        PlayerSession.getInstance().heroController.ReleaseSkill(GameAssetPool.GetGoldCionSkillId, PlayerSession.getInstance().heroController.goldCoinColliderPoint.position);
			        gameObject.SetActive(false);            
			    }
			yield return null;
	    }
	}

	/// <summary>
	/// Overrides the ItemSpawn hooks so callers holding the base type can drive the magnet collider
	/// and the height.
	/// </summary>
	public override void setGoldCoinsCollider(bool active){
	    changeBoxcollider(active);
	}

	public override void setGoldCoinHeight(bool active){
		ChangeGameObjectHeight(active);
	}
}
