/*
 * Runs a boss fight as timed waves of lightning strikes. Release caches the boss's wave list and
 * transform, switches to boss music and starts StartSkill. StartSkill takes waves from the front
 * of the list, starts one Wait coroutine per wave item and sleeps for that wave's interval. The
 * fight ends when the list runs out or the hero dies; battle music then returns, and the boss exit
 * animation and the hero wrap-up are triggered.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class BossLightingSkill : GameBaseSkill
{
    /// <summary>
    /// StartSkill consumes this list from the front. Release refetches it only when it is null or
    /// empty, so a partly used list resumes where it stopped.
    /// </summary>
    private List<BossDiffcultModel> bossDiffcultModelList;

    private Animator bossAnimator;
    private int isReleaseSkill;
	private Transform bossObject;
	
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
		
		// Searches the owner and its children for the Animator whose skill flag is toggled on each
		// strike.
		bossAnimator = bossObject.gameObject.GetComponentInChildren<Animator>();
		
        isReleaseSkill = Animator.StringToHash("isReleaseSkill");
		MusicManager.GetInstance().ChangeBGMusic(BGMType.BossWarBGM);
        HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(information.getBossId());
		MusicManager.GetInstance().PlayAudioById(bossModel.getRandomAudioId2());
		
		StartCoroutine("StartSkill");
	}

    IEnumerator StartSkill()
    {
		if (information == null)
		{
			yield break;
		}
		
        float spaceTime = 0.0f;
        ActivityModel model = ConfigContext.GetInstance().GetActivityById(PlayerSession.getInstance().NowActivityId);
        HeroModel bossModel = ConfigContext.GetInstance().GetHeroByID(information.getBossId());
        PlayerSession.getInstance().IsStartBossWar = true;
		// The loop ends when the death branch clears IsStartBossWar or when every wave has been
		// consumed. While the game is paused, the list is left untouched.
		while (PlayerSession.getInstance().IsStartBossWar && bossDiffcultModelList.Count > 0)
		{
			if (PlayerSession.getInstance().heroController.heroLiveStatus == HeroLiveStatus.Die)
			{
				// Clearing the flag stops the fight at the next loop check, so no more waves are
				// sent while the hero is dead.
				PlayerSession.getInstance().IsStartBossWar = false;				
				yield return null;
			}
			else if (GamePlay.main.gameStatus != GameStatusEnum.Pause)
			{
				List<BossThrowItemModel> bossThrowItemModel = bossDiffcultModelList[0].getRondomItemList();
				spaceTime = bossDiffcultModelList[0].getTime();
                foreach (var item in bossThrowItemModel)
                {
                    StartCoroutine(Wait(item));
                }
				bossDiffcultModelList.RemoveAt(0);
				yield return new WaitForSeconds(spaceTime);
				
				// Range(0, 100) returns 0 to 99, so the values 0 to 15 give a 16% chance of a
				// voice line after each wave.
				if (UnityEngine.Random.Range(0, 100) <= 15){
					MusicManager.GetInstance().PlayBossWarBossVoice( PlayerSession.getInstance().selectHeroId);
				}
			}
			else
			{
				// spaceTime still holds the last wave's interval. Before any wave it is 0, and
				// this only waits about a frame before checking the pause again.
				yield return new WaitForSeconds(spaceTime);
			}
        }

        //以下内容为boss消失后，走正常流程.
        yield return new WaitForSeconds(2);
        

        MusicManager.GetInstance().PlayAudioById(bossModel.getRandomAudioId3());

        // 恢复店长开讲的背景音乐.背景音乐换回街道背景音乐.
        MusicManager.GetInstance().ChangeBGMusic(BGMType.BattleBGM);

		bossObject.gameObject.GetComponent<BossOverAnimation>().PlayerBossOverAnimation();
        
		//执行玩家逻辑,恢复正常升级速度,走OK boss已经走开.
        PlayerSession.getInstance().heroController.BossWarFinish();

	}

    IEnumerator Wait(BossThrowItemModel bossThrowItemModel)
    {
        // Item id 0 marks an empty slot, which gets no lightning and no boss animation.
        if (bossThrowItemModel.getItemId() != 0)
        {
            var itemModel = ConfigContext.GetInstance().GetItemById(bossThrowItemModel.getItemId());
			Vector3 position = GetItemPosition(bossThrowItemModel.getPosition());
			itemModel.setPosition(position);
            //通知ItemController  增加ID为itemId  位置时postion的雷电(包含动画等).
            PlayerSession.getInstance().itemController.CreateLightingByBoss(itemModel);
            PlayBossSkillAnimation();
            yield return null;
        }
    }

    //打boss时会使用。
    private void PlayBossSkillAnimation()
    {
        bossAnimator.SetBool(isReleaseSkill, true);
        // Invoke runs on scaled time, so the flag reset is held back while the time scale is 0.
        Invoke("PlayBossSkillAnimationOver", 0.2f);
    }

    //打boss时会使用。
    private void PlayBossSkillAnimationOver()
    {
        bossAnimator.SetBool(isReleaseSkill, false);
    }

    /// <summary>
    /// 获取道具生成位置  通过XML表设置 该方法只是转换下坐标.
    /// </summary>
    /// <param name="pos">0 左 1 中 2 右</param>
    /// <returns></returns>
    private Vector3 GetItemPosition(int pos)
    {
        Vector3 rst = Vector3.zero;
        // Lanes 0, 1 and 2 map to x offsets of -1.65, 0 and +1.65. Any other value is logged and
        // falls back to the origin.
        switch (pos)
        {
            case 0:
                rst = new Vector3(-1.65f, 0, 0);
                break;
            case 1:
                rst = new Vector3(0, 0, 0);
                break;
            case 2:
                rst = new Vector3(1.65f, 0, 0);
                break;
            default:
                Debug.Log("error item position in bossDiffcultConfig!");
                break;
        }
        return rst;
    }
}
