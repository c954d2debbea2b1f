/*
 * Plays the boss's defeat: an optional blast effect and sound, then a two-second linear flight
 * from the current position to an offset picked by the hero's world direction, with the rotation
 * tween running. When the flight ends, iTween calls PlayDialog by name, which shows the
 * boss-war-end dialogue and hides the object.
 */
using UnityEngine;

public class BossOverAnimation : MonoBehaviour {

	public Vector3 startPosition = Vector3.zero;
	public Vector3 endPosition = Vector3.zero;
	
	public TweenRotation tweenRotation;
	public bool isBossOver = false;
	
	private Transform _transform;

	//爆炸效果 和 声音
	public GameObject boomTeiXiao;
	public AudioClip boomClip;

	
	void Awake()
	{
		_transform = transform;
	}
	
	/// <summary>
	/// Each enable stops the rotation tween and hides the blast, so a reused object starts idle.
	/// </summary>
	void OnEnable()
	{
		tweenRotation.enabled = false;
		if(boomTeiXiao != null)
		{
			boomTeiXiao.SetActive(false);
		}
	}	
	
	//播放
	public void PlayerBossOverAnimation()
	{
		if(boomTeiXiao!=null)
		{
			boomTeiXiao.SetActive(true);
		}
		
		if(boomClip!=null)
		{
			MusicManager.GetInstance().PlayMyAudioAtPoint(boomClip);
		}
		
		PlayBossFlyAnimation();
	}
	
	void PlayBossFlyAnimation()
	{
		Vector3 startPosition = _transform.position;

        //只有新手关才生成Boss奖励
        if (PlayerSession.getInstance().NowActivityId == 0)
        {
            PlayerSession.getInstance().itemController.CreateBossPrizeItems(startPosition);
        }
		this.startPosition = startPosition;
		// Example: facing Forward from (0,0,0), the boss flies to (-15,20,100); Right and Left
		// only rise by 10, and Back also moves 20 along x.
		switch(PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
		{
			case HeroWorldDirection.Forward:
			endPosition = startPosition + new Vector3(-15,20,100);
			break;
			case HeroWorldDirection.Right:
			endPosition = startPosition + new Vector3(0,10,0);
			break; 
			case HeroWorldDirection.Back:
			endPosition = startPosition + new Vector3(20,10,0);
			break; 
			case HeroWorldDirection.Left:
			endPosition = startPosition + new Vector3(0,10,0);
			break;
		}
		
		tweenRotation.enabled = true;
		
		iTween.MoveTo(gameObject,iTween.Hash("position",endPosition,"easeType",iTween.EaseType.linear,"time",2f, "oncompletetarget",gameObject,"oncomplete","PlayDialog"));
	}
	
	void PlayDialog()
	{
		//显示对话内容
        GamePlayPanelController.getInstance().ShowDialogueText((int)DialogueEnum.BossWarEndDialogue);
		gameObject.SetActive(false);
	}
}
