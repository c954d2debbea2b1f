/*
 * Runs a boss fight in which the boss throws items into three lanes ahead of the hero, wave by
 * wave. Release caches the wave list and boss transform, switches the music and starts StartSkill.
 * For each wave, InitPosition rebuilds the lane positions from this object's position and the
 * hero's heading. StartSkill then raises the boss animator's skill flag and starts one Wait
 * coroutine per item. Wait places, orients and spawns its item with an effect, then clears the
 * flag half a second later. After the last wave, the music, the boss exit animation and the hero
 * wrap-up follow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class BossThrowItemsSkill : GameBaseSkill
{
    private List<BossDiffcultModel> bossDiffcultModelList;
	
	/// <summary>
	/// Maps lane index 0 to 2 to a world position. InitPosition rebuilds it each wave, and
	/// GetItemPosition reads it.
	/// </summary>
	private Dictionary<int, Vector3> _skillPosDic;
	/// <summary>
	/// Distance ahead along the hero's heading for the Right, Back and Left cases. Forward uses the
	/// 26 stored in the offsets below.
	/// </summary>
	private float stepDis = 32;
	//位置信息缓存
	private Vector3 skillPos0_ = new Vector3(-1.65f, 0, 26);
	private Vector3 skillPos1_ = new Vector3(0, 0, 26);
	private Vector3 skillPos2_ = new Vector3(1.65f, 0, 26);
	
	private Transform mTransform;
	
	
	private Animator bossAnimator;
    private int isReleaseSkill;

	private Transform bossObject;
	
	private void Awake()
	{
		mTransform = transform;
		_skillPosDic = new Dictionary<int, Vector3>();
	}
	
	override public void Release()
    {
        if (bossDiffcultModelList == null || bossDiffcultModelList.Count == 0)
        {
            bossDiffcultModelList = information.getBossDiffcultModelList();
        }

        if (bossObject == null)
        {
            bossObject = information.getOwner();	
        }
		
		bossAnimator = bossObject.gameObject.GetComponent<Animator>();
        isReleaseSkill = Animator.StringToHash("isReleaseSkill");
        MusicManager.GetInstance().ChangeBGMusic(BGMType.BossWarBGM);
        HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(information.getBossId());
        MusicManager.GetInstance().PlayUIAudio(bossModel.getRandomAudioId2());		
		
		StartCoroutine("StartSkill");
	}

    IEnumerator StartSkill()
	{
		if (information == null)
		{
			yield break;
		}
		float spaceTime = 0.0f;
        HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(information.getBossId());
        // Only running out of waves ends this loop. A dead hero stalls it frame by frame, and the
        // current wave is kept for later.
        while (bossDiffcultModelList.Count > 0)
		{
			if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
			{
				yield return null;
				continue;
			}
			else
			{
				List<BossThrowItemModel> bossThrowItemModel = bossDiffcultModelList[0].getRondomItemList();
				spaceTime = bossDiffcultModelList[0].getTime();
				
				//生成道具 位置和方向
				InitPosition();

                 
				//播放动画
				bossAnimator.SetBool(isReleaseSkill, true);
                 // Each Wait runs its first step inside StartCoroutine and reads the lane
                 // positions InitPosition has just built. A heading change later in the wave
                 // therefore does not move these items.
                 foreach (var item in bossThrowItemModel)
                {
                    StartCoroutine(Wait(item));
                }

				bossDiffcultModelList.RemoveAt(0);
				yield return new WaitForSeconds(spaceTime);
           }

        }

        //以下内容为boss消失后，去继续启用道具.
        //boss离开屏幕后才会继续出道具
        yield return new WaitForSeconds(2);
        MusicManager.GetInstance().PlayUIAudio( bossModel.getRandomAudioId3());
        // 恢复店长开讲的背景音乐.背景音乐换回街道背景音乐.
        MusicManager.GetInstance().ChangeBGMusic(BGMType.BattleBGM);
        
		bossObject.gameObject.GetComponent<BossOverAnimation>().PlayerBossOverAnimation();
        
		//执行玩家逻辑,恢复正常升级速度,走OK boss已经走开.Boss Over
        PlayerSession.getInstance().heroController.BossWarFinish();
	}

    /// <summary>
    /// 释放道具
    /// </summary>
    private void CreateBossWarPrize()
    {
        PlayerSession.getInstance().itemController.CreateBossPrizeItems(mTransform.position);//位置计算.
    }

    IEnumerator Wait(BossThrowItemModel bossThrowItemModel)
    {
		Vector3 position = GetItemPosition(bossThrowItemModel.getPosition());
		Vector3 rotate = GetItemRotate();
        // Position and rotation are resolved before the id check. Id 0 still waits and clears the
        // animator flag but spawns nothing.
        if (bossThrowItemModel.getItemId() != 0)
        {
			var itemModel = ConfigContext.GetInstance().GetItemById(bossThrowItemModel.getItemId());
			itemModel.setPosition(position);
			itemModel.setRotation(Quaternion.Euler(rotate));
			PlayBossEffect(PlayerSession.getInstance().itemController.itemParent,
                position, Quaternion.identity);
			PlayerSession.getInstance().itemController.CreateItemByBoss(itemModel);
        }
        yield return new WaitForSeconds(0.5f);
        bossAnimator.SetBool(isReleaseSkill, false);
    }

    /// <summary>
    /// 根据生成道具的位置不同(前后左右四个方向)获取对应的旋转角度
    /// </summary>
    private Vector3 GetItemRotate()
    {
		Vector3 rst;
        // The yaw follows the hero's heading: Forward 0, Right 90, Back 180 and Left -90 degrees
        // around y. Any other heading falls back to 0.
        switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
        {
            case HeroWorldDirection.Forward:
                rst = Vector3.zero;
				break;
            case HeroWorldDirection.Right:
                rst = new Vector3(0, 90, 0);
				break;
            case HeroWorldDirection.Back:
                rst = new Vector3(0, 180, 0);
				break;
            case HeroWorldDirection.Left:
                rst = new Vector3(0, -90, 0);
				break;
			default:
                rst = Vector3.zero;
            break;
        }
		
		return rst;
    }

    /// <summary>
    /// 获取道具生成位置  通过XML表设置 该方法只是转换下坐标.
    /// </summary>
    /// <param name="pos">0 左 1 中 2 右</param>
    /// <returns></returns>
    private Vector3 GetItemPosition(int pos)
    {
        Vector3 rst = Vector3.zero;
        // An empty dictionary makes these lookups throw KeyNotFoundException. Other lane values
        // are logged and return the origin.
        switch (pos)
        {
            case 0:
					rst = _skillPosDic[0];
                break;
            case 1:
					rst = _skillPosDic[1];
                break;
            case 2:
					rst = _skillPosDic[2];
                break;
            default:
                Debug.Log("error item position in bossDiffcultConfig!");
                break;
        }
        return rst;
    }
	
	private void InitPosition(){
		// Cleared first because Add throws on duplicate keys, and every wave adds lanes 0 to 2
		// again.
		_skillPosDic.Clear();
		Vector3 worldPosition = mTransform.position;
        switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
        {
            case HeroWorldDirection.Forward:
				// These locals shadow the offset fields, and this. reads the stored offsets.
				// Example: with the object at (10, 5, 100), lane 0 ends up at (8.35, 0, 126).
				Vector3 skillPos0_ = worldPosition + this.skillPos0_;
				// y is zeroed so items sit at ground height whatever the height of this object.
				skillPos0_.y = 0;
				_skillPosDic.Add(0, skillPos0_);
				Vector3 skillPos1_ = worldPosition + this.skillPos1_;
				skillPos1_.y = 0;
				_skillPosDic.Add(1, skillPos1_);
				Vector3 skillPos2_ = worldPosition + this.skillPos2_;
				skillPos2_.y = 0;
				_skillPosDic.Add(2, skillPos2_);
                break;
            case HeroWorldDirection.Right:
				// These lines assign the switch-wide locals declared in the Forward case, not the
				// fields. In every heading, lane 0 lies 1.65 to the hero's left and lane 2 lies
				// 1.65 to the right.
				skillPos0_ = worldPosition + new Vector3(stepDis, 0, 1.65f);
				skillPos0_.y = 0;
				_skillPosDic.Add(0, skillPos0_);
				skillPos1_ = worldPosition + new Vector3(stepDis, 0, 0);
				skillPos1_.y = 0;
				_skillPosDic.Add(1, skillPos1_);
				skillPos2_ = worldPosition + new Vector3(stepDis, 0, -1.65f);
				skillPos2_.y = 0;
				_skillPosDic.Add(2, skillPos2_);
                break;
            case HeroWorldDirection.Back:
				skillPos0_ = worldPosition + new Vector3(1.65f, 0, -stepDis);
				skillPos0_.y = 0;
				_skillPosDic.Add(0, skillPos0_);
				skillPos1_ = worldPosition + new Vector3(0, 0, -stepDis);
				skillPos1_.y = 0;
				_skillPosDic.Add(1, skillPos1_);
				skillPos2_ = worldPosition + new Vector3(-1.65f, 0, -stepDis);
				skillPos2_.y = 0;
				_skillPosDic.Add(2, skillPos2_);
                break;
            case HeroWorldDirection.Left:
				skillPos0_ = worldPosition + new Vector3(-stepDis, 0, -1.65f);
				skillPos0_.y = 0;
				_skillPosDic.Add(0, skillPos0_);
				skillPos1_ = worldPosition + new Vector3(-stepDis, 0, 0);
				skillPos1_.y = 0;
				_skillPosDic.Add(1, skillPos1_);
				skillPos2_ = worldPosition + new Vector3(-stepDis, 0, 1.65f);
				skillPos2_.y = 0;
				_skillPosDic.Add(2, skillPos2_);
                break;
			default:
			break;
		}
		
	}
}
