using UnityEngine;
using System.Timers;

public class GamePlay : MonoBehaviour {
	public static GamePlay main;
	public GameStatusEnum gameStatus;
	public GameObject hero;
	private HeroStatus heroStatus;
	private HeroController heroController;
	private HeroMoveController heroMoveController;
	private bool isSwipeActive;
	private Timer gameTime=new Timer(100);
	
	public float myTime;
	private GUIStyle myGUIStyle;
	private MapController mapController;
	public TileSortTypeEnum currenTileSortType=TileSortTypeEnum.TypeA;
	public GamePerformanceEnum gamePerformance;
	public Transform MainGameraGameObjecet;
	 bool isPause;
	private int nowCount;	
	
	private void Awake(){
		main=this;
		heroStatus = HeroStatus.IDLE;

		myGUIStyle= new GUIStyle();
		myGUIStyle.normal.background = null;
		myGUIStyle.normal.textColor= new Color(1.0f, 0.0f, 0.0f);
		myGUIStyle.fontSize=20;
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}
	
	private void Start(){
			MusicManager.GetInstance().ChangeBGMusic(BGMType.BattleBGM);
			MusicManager.GetInstance().GetMusicGameObject().transform.parent=MainGameraGameObjecet;
			MusicManager.GetInstance().GetMusicGameObject().transform.localPosition=Vector3.zero;
			heroController=hero.GetComponent<HeroController>();				

			heroMoveController=hero.GetComponent<HeroMoveController>();
			mapController=gameObject.GetComponent<MapController>();
			if(PlayerSession.getInstance().NowActivityId==0)
				PlayerSession.getInstance().AddTodayPlayGameTimes();
			PlayerSession.getInstance().goldBoxController.HideGoldBoxGameObjcet();
	}
	
	public void StartCountDown(){			
			gameTime.Elapsed+=new ElapsedEventHandler(OnGameTimerElapsed);
			Invoke("PlayHeroRun", 3f);//倒计时三秒后开跑
	}
	
	private void OnEnable(){
	}
	
	private void OnDisable(){
	}

	private void OnDestroy(){
		gameTime.Stop();
	}

	private void UnsubscribeEvent(){
	}

	private void SwipeStart(Gesture gesture){
		isSwipeActive=true;
	}

	private void SwipeEnd(Gesture gesture){
		isSwipeActive =false;
	}

	private void Swipe(Gesture gesture){}
	
	public void OnGameTimerElapsed(object source,ElapsedEventArgs e){
		if(PlayerSession.getInstance().IsCanUseItem && !PlayerSession.getInstance().IsGuide 
			&& PlayerSession.getInstance().heroController.heroLiveStatus != HeroLiveStatus.TryNow && PlayerSession.getInstance().IsShowUIPanel)
		if(PlayerSession.getInstance().NowActivityId==0){
			PlayerSession.getInstance().setPlayScore(1);
		}else{
			PlayerSession.getInstance().RemainTime-=0.1f;
		}
	}
	
	public HeroStatus getHeroStarus(){
			return heroStatus;
	}
	
	public void setHeroStarus(HeroStatus status){
		heroStatus=status;
	}
	
	public void PlayHeroRun(){
		heroStatus=HeroStatus.RUN;
		gameStatus=GameStatusEnum.Start;
		PlayerSession.getInstance().IsShowUIPanel=true;
		heroMoveController.MoveStart();
		gameTime.Start();
		myTime=Time.time;
	}
	
	public void GamePause(bool isActive){
		if(isActive){//zanting
			gameStatus=GameStatusEnum.Pause;			
			gameTime.Stop();
			heroMoveController.isStartMove = false;
			MusicManager.GetInstance().CloseAllAudioSource();
		}else{//kaishi
			gameStatus=GameStatusEnum.Start;
			gameTime.Start();
			heroMoveController.isStartMove = true;
			MusicManager.GetInstance().OpenAllAudioSource();
		}
	}
	
	public void GameOver() {
			gameStatus=GameStatusEnum.GameOver;	
			gameTime.Stop();
			PlayerSession.getInstance().IsShowUIPanel=false;
			if(PlayerSession.getInstance().NowActivityId==0)
				PopViewGamePlayControl.getInstance().ShowRevivePop();
			else
				GamePlayPanelController.getInstance().OnActivityDie();
	}
	
	//BOSS关卡游戏时间
	public float bossLevelGameTime() {
			return Time.time - myTime;
	}
	
	public void ActivityOver(){		
		gameTime.Stop();	
	}
	public void ResetHeroAnimation(){
		heroMoveController.RestartGamePlay();
	}
	
	void Update()
	{
#if UNITY_ANDROID  || UNITY_IPHONE
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			HandleControls ();
			if (Input.GetKeyDown (KeyCode.Escape)) {
				DisplayPausePanel (true);
			}
		}
#endif
	}
	
	private void KeyboardSupport()
	{
		
		if(Input.GetKeyDown(KeyCode.LeftArrow)){heroMoveController.turnLeft();}

	    if(Input.GetKeyDown(KeyCode.RightArrow)){heroMoveController.turnRight();}

		if(Input.GetKeyDown(KeyCode.UpArrow)){heroMoveController.playJump();}

		if(Input.GetKeyDown(KeyCode.DownArrow)){heroMoveController.playDown();}
					
		if(Input.GetKeyDown(KeyCode.E)){heroController.ReleaseSkill(GameAssetPool.MangetSkillId);}
		if(Input.GetKeyDown(KeyCode.L)){PopViewGamePlayControl.getInstance().ShowLiBao(LiBaoZhuFuEnum.CunZhangZhuFu);}

		if(Input.GetKeyDown(KeyCode.Q)){heroController.ReleaseSkill(GameAssetPool.ColckWorkSkillId);}
		if(Input.GetKeyDown(KeyCode.W)){heroController.ReleaseSkill(GameAssetPool.ShieldSkillId);}
		if(Input.GetKeyDown(KeyCode.R)){heroController.ReleaseSkill(GameAssetPool.DoubleGoldCoinSkillId);}
		if(Input.GetKeyDown(KeyCode.T)){heroController.ReleaseSkill(GameAssetPool.CakeSkillId);}
		if(Input.GetKeyDown(KeyCode.G)){
			heroMoveController.NotifyMoveCamera(RunPositions.air);
			PlayerSession.getInstance().IsGetWing = true;
			heroController.ReleaseSkill(GameAssetPool.WingSkillId);
		}
		if(Input.GetKeyDown(KeyCode.Z)){heroController.ReleaseSkill(GameAssetPool.WoNiuSkillId);}
		if(Input.GetKeyDown(KeyCode.K)){
			PlayerSession.getInstance().heroController.OnHeroMustWithHurt(100);
		}
		if(Input.GetKeyDown(KeyCode.P)){heroController.ReleaseSkill(GameAssetPool.PaperAirplaneSkillId);}
		
		if(Input.GetKeyDown(KeyCode.Space)){
			if(!isPause)
			{
				Time.timeScale=0;
				isPause=true;
				gameTime.Stop();
			}else{
			  Time.timeScale=1;
			  isPause=false;
			}
		}
		

	}
		
	private void DisplayPausePanel(bool focusStatus){
		if(PlayerSession.getInstance().IsShowUIPanel && focusStatus){
			Time.timeScale=0;
			GamePlay.main.GamePause(true);
			PlayerSession.getInstance().IsShowUIPanel=false;
			PopViewGamePlayControl.getInstance().ShowEveryDayDutyPop();
		
		}
	}
	
	void OnApplicationFocus(bool focusStatus)
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			DisplayPausePanel(focusStatus);
		}
	}
	
	void OnApplicationQuit()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
	      PlayerSession.getInstance().ResetSessionData();
		}
	}

	private bool _paused;
    private MySwipe currentSwipe;


    public void HandleControls()
	{
		if (!_paused && Input.touchCount > 0)
        {
            Touch currentTouch = Input.touches[0];
            if (currentTouch.phase == TouchPhase.Began)
			{
				currentSwipe = new MySwipe();
                    currentSwipe.start = currentTouch.position;
					currentSwipe.startTime = Time.time;
			}
			if(currentTouch.phase == TouchPhase.Ended || currentTouch.phase == TouchPhase.Canceled || currentTouch.phase == TouchPhase.Moved)
			{
				if(currentSwipe != null)
				{
					currentSwipe.endTime = Time.time;
                        currentSwipe.end = currentTouch.position;
						SwipeDir dir = AnalyzeSwipe(currentSwipe);
						if (dir != SwipeDir.None)
						{
 						   HandleSwipe(dir);
 						   currentSwipe = null;
						}
					}
				}
				if (currentTouch.phase == TouchPhase.Ended)
				{
					if (currentSwipe != null)
					{
					currentSwipe.endTime = Time.time;
                    currentSwipe.end = currentTouch.position;
					if (AnalyzeSwipe(currentSwipe) == SwipeDir.None)
  					{
					}
					}
				}
			}
		}
    
	private SwipeDir AnalyzeSwipe(MySwipe swipe)
	{
		Vector3 startPoint=Camera.main.ScreenToWorldPoint(new Vector3(swipe.start.x, swipe.start.y, 2));
		Vector3 endPoint=Camera.main.ScreenToWorldPoint(new Vector3(swipe.end.x, swipe.end.y, 2));
		if(Vector3.Distance(endPoint,startPoint)<0.1f){
		   return SwipeDir.None;
		}
        Vector3 diff = swipe.end - swipe.start;
        SwipeDir retDir = SwipeDir.None;
        float mostSimilar = 0.0f;
        float similarity = Vector3.Dot(diff, Vector3.up);
        if (similarity > mostSimilar)
        {
            mostSimilar = similarity;
                retDir = SwipeDir.Up;
            }
            similarity = Vector3.Dot(diff, Vector3.down);
            if (similarity > mostSimilar)
            {
                mostSimilar = similarity;
                retDir = SwipeDir.Down;
            }
            similarity = Vector3.Dot(diff, Vector3.left);
            if (similarity > mostSimilar)
            {
                mostSimilar = similarity;
                retDir = SwipeDir.Left;
            }
            similarity = Vector3.Dot(diff, Vector3.right);
            if (similarity > mostSimilar)
            {
                mostSimilar = similarity;
                retDir = SwipeDir.Right;
            }
            return retDir;
        }
    
    private void HandleSwipe(SwipeDir gesture)
	{
       if(gesture == SwipeDir.Left)
	   {
		if(PlayerSession.getInstance().IsGuide){
			GamePlayPanelController.getInstance().CloseGuide(ArrowDirection.left);
			if(PlayerSession.getInstance().IsGuideThrough){
			    heroMoveController.turnLeft();
				PlayerSession.getInstance().IsGuideThrough = false;
			}
		}else{
		 heroMoveController.turnLeft();
		}
	   }

	   if(gesture == SwipeDir.Right)
	   {
		if(PlayerSession.getInstance().IsGuide){
				GamePlayPanelController.getInstance().CloseGuide(ArrowDirection.right);
				if(PlayerSession.getInstance().IsGuideThrough){
					heroMoveController.turnRight();
					PlayerSession.getInstance().IsGuideThrough = false;
				}
			}else{
				heroMoveController.turnRight();
			}
		}
	
	   if(gesture == SwipeDir.Up)
		{
			if(PlayerSession.getInstance().IsGuide){
				GamePlayPanelController.getInstance().CloseGuide(ArrowDirection.up);
				if(PlayerSession.getInstance().IsGuideThrough){
					heroMoveController.playJump();
					PlayerSession.getInstance().IsGuideThrough = false;
				}
			}else{
				heroMoveController.playJump();
			}
		}
		
		if(gesture == SwipeDir.Down)
		{
			if(PlayerSession.getInstance().IsGuide){
				GamePlayPanelController.getInstance().CloseGuide(ArrowDirection.down);
				if(PlayerSession.getInstance().IsGuideThrough){
					heroMoveController.playDown();
					PlayerSession.getInstance().IsGuideThrough = false;
				}
			}else{
				heroMoveController.playDown();
			}
		   
		}
    }
}
