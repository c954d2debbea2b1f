/*
 * Persistent singleton that drives startup and scene changes. LoadingNetWorkData stores a finish
 * callback, then either sends a login through LoginProxy when the network is up or goes straight
 * to the daily reset and the achievement and quest setup. OnPlayerLogin, OnDownloadBackdata and
 * SyncData end in the same setup, after which LoadingScene invokes the stored callback.
 * SwitchLevel remembers a target level and opens LoadScenePro, whose loader calls LoadSecens to
 * load that level and expose its AsyncOperation in asyOpera.
 */
using UnityEngine;
using System.Collections;
using System;

public class LoadingController : GameBasePanel {
    private static LoadingController _instance = null;
	
    public string loadingLevel;
    public AsyncOperation asyOpera;
    public delegate void DownLoadFinish();

    private DownLoadFinish _doDownLoadFinish;
    
    public DownLoadFinish DoDownLoadFinish {
        set { _doDownLoadFinish = value; }
    }

    private LoginProxy _loginProxy;
	
	public LoginProxy loginProxy {
		get {
			return _loginProxy;
		}
	}

    public int loadingProgress;

    bool isLoadingNetWorkInfo = true;

    public bool isSyncData = true;

    void Start()
    {
        Application.targetFrameRate = 60;
    }

	/// <summary>
	/// Any later copy destroys itself, so Instance and its LoginProxy stay those of the first
	/// object, which survives scene loads.
	/// </summary>
	void Awake() {
        if (_instance != null) {
            DestroyObject(gameObject);
        } else {
            _instance = this;

			_loginProxy = new LoginProxy();
            DontDestroyOnLoad(gameObject);
        }
    }

	private void ResetNewDayData() {
        string oldDateStr = PlayerSession.getInstance().PlayerInfo.OldDateStr;
        // OldDateStr must parse with Convert.ToDateTime. Today is rebuilt from its year, month and
        // day alone, so its time is midnight.
        DateTime olddate = Convert.ToDateTime(oldDateStr);
        string newDateStr = DateTime.Now.Year+"/"+DateTime.Now.Month+"/"+DateTime.Now.Day;
        DateTime newDate = Convert.ToDateTime(newDateStr);
		if(DateTime.Compare(newDate, olddate) > 0) {
            PlayerSession.getInstance().SaveDateInfo(newDateStr);
            int diffDays = 0;
            // With no sign-in days yet, SaveSignInCount receives 1. Otherwise it receives the
            // whole days elapsed, so a stored date three days back passes 3.
            if (PlayerSession.getInstance().PlayerInfo.SignInDays <=0) {
                diffDays = 1;
            } else {
                diffDays = (int) (newDate - olddate).TotalDays;
            }
			
            if (diffDays > 0) {
                PlayerSession.getInstance().SaveSignInCount(diffDays);
            }
            PlayerSession.getInstance().SaveToDayHaveSignIn(0);

            // Maps SignInDays, read after SaveSignInCount has run, into 1..signInLoopDays for
            // values of at least 1. With a loop of 7, day 8 gives 7 % 7 + 1 = 1 and resets the
            // sign-in data, while day 10 gives 3, which goes to SaveCanBuQianBeforeToday.
            int cbq = (PlayerSession.getInstance().PlayerInfo.SignInDays - 1) % MyParameter.signInLoopDays + 1;
            if (cbq == 1) {
                PlayerSession.getInstance().ResetSignInData();
                
            } else {
                
                PlayerSession.getInstance().SaveCanBuQianBeforeToday(cbq);
            }

            PlayerSession.getInstance().SaveFreeReliveInfo(0);
            PlayerSession.getInstance().ResetActivityPlayTimes();
			PlayerSession.getInstance().ResetPlayerTodayHighScore();
			PlayerSession.getInstance().RestFinishFirstFreeLuckDrawEveryDay();
			// 每天的进入游戏前5次
			PlayerSession.getInstance().ResetFirstFive();
			PlayerSession.getInstance().RestTodayPlayGameTimes();
			PlayerSession.getInstance().ResetDailyQuest();
			PlayerSession.getInstance().ResetGreetingData();
			
			PlayerSession.getInstance().SaveIsFirstPlayWuJinModelEveryday(0);
			PlayerSession.getInstance().SaveIsFirstPlayBossLevelEveryday(0);
			PlayerSession.getInstance().SaveIsGetSharePrize(0); 
        }
		
		// These checks run outside the date comparison. A first-ever launch grants 3000 of the
		// gold coin item, and a launch with IsFirstPlayNewVersion at 0 resets hero HP. Each then
		// saves its finished flag, so each runs once.
		if(PlayerSession.getInstance().PlayerInfo.IsFirstInitGame == 1){
			PlayerSession.getInstance().SaveItemCount(PlayerSession.getInstance().GoldCoinItemId, 3000);
			
			PlayerSession.getInstance().SaveFirstInitGameFinish();
		}

        if(PlayerSession.getInstance().PlayerInfo.IsFirstPlayNewVersion == 0){
            PlayerSession.getInstance().RestHeroHps();
            
            PlayerSession.getInstance().SaveFinishFirstPlayNewVersion();
        }
    }

    public static LoadingController Instance {
        get {
            return _instance;
        }
    }

    public void SwitchLevel(string level) {
        PlayerSession.getInstance().IsShowMask = false;
	    	loadingLevel = level;	
	    	// Only the intermediate LoadScenePro scene is loaded here; the target level stays in
	    	// loadingLevel until LoadSecens reads it.
	    	Application.LoadLevelAsync("LoadScenePro");
    }

    public void SwitchLevel(string level, bool isLoadingNetWork) {
        PlayerSession.getInstance().IsShowMask = false;
        isLoadingNetWorkInfo = isLoadingNetWork;
        SwitchLevel(level);
    }
	
	IEnumerator LoadLoadingScene() {
		AsyncOperation loadingAsyOpera = Application.LoadLevelAsync("LoadScene");
		yield return loadingAsyOpera;
	}

    public void LoadingNetWorkData(DownLoadFinish finishFunction) {
        DoDownLoadFinish = finishFunction;
        StartLauncher();
    }

    /// <summary>
    /// Without a network, the reset and setup run here and the callback follows. With a network,
    /// only the login request is sent from here.
    /// </summary>
    void StartLauncher() {
        // 判断网络
        if (NetworkUtil.CheckNetworkAvailable()) {
            StartCoroutine("Login");
        } else {
            ResetNewDayData();
            
            // 初始化成就列表
			AchievementController.getInstance().IintAllAchievement();
			
			// 初始化每日任务
			DailyQuestController.GetInstance().InitDailyQuestList();
			
            if (PlayerSession.getInstance().PlayerInfo.IsFirstGame == 1) {
                // 第一次游戏数据合并
                PlayerSession.getInstance().SaveFirstGameFinish();
            }
            StartCoroutine(LoadingScene());
        }    
    }

    IEnumerator Login() {
        yield return null;
        loginProxy.Login(NetworkUtil.HTTP_SERVER_URL);
    }

    public void OnPlayerLogin() {

        if (PlayerSession.getInstance().PlayerInfo.IsFirstGame == 1) {
            // 第一次游戏数据合并
            PlayerSession.getInstance().SaveFirstGameFinish();
        }
        ResetNewDayData();
        // 初始化成就列表
		AchievementController.getInstance().IintAllAchievement();
		// 初始化每日任务
		DailyQuestController.GetInstance().InitDailyQuestList();
        StartCoroutine(LoadingScene());
    }

    public void OnDownloadBackdata(bool success) {
        // Both outcomes lead to the callback. Success with isSyncData goes through SyncData, and
        // every other case runs the reset and setup directly.
        if (success) {
            if (isSyncData) {
                SyncData();
            } else {
                ResetNewDayData();
                // 初始化成就列表
				AchievementController.getInstance().IintAllAchievement();
				
				// 初始化每日任务
				DailyQuestController.GetInstance().InitDailyQuestList();
				
                StartCoroutine(LoadingScene());
            }
        } else {
            ResetNewDayData();
            // 初始化成就列表
			AchievementController.getInstance().IintAllAchievement();
			
			// 初始化每日任务
			DailyQuestController.GetInstance().InitDailyQuestList();
			
            StartCoroutine(LoadingScene());
        }
    }

    private void SyncData() {
        // Network data is synced only on a first game or in a GM session. The GM reset is sent
        // only when logout is allowed, and isGM is cleared either way.
        if(PlayerSession.getInstance().PlayerInfo.IsFirstGame == 1 || PlayerSession.getInstance().isGM){

            Debug.Log("sync...........");
            PlayerSession.getInstance().SyncNetWorkData();
			PlayerSession.getInstance().SaveFirstGameFinish();

            if (PlayerSession.getInstance().isGM && PlayerSession.getInstance().isCanLogOut) {
                loginProxy.ResetGM(NetworkUtil.HTTP_SERVER_URL);
            }
            PlayerSession.getInstance().isGM = false;
			ResetNewDayData();
            // 初始化成就列表
			AchievementController.getInstance().IintAllAchievement();
			
			// 初始化每日任务
			DailyQuestController.GetInstance().InitDailyQuestList();
			
            StartCoroutine(LoadingScene());
        }else{
            PlayerSession.getInstance().SaveFirstGameFinish();
            ResetNewDayData();
            // 初始化成就列表
			AchievementController.getInstance().IintAllAchievement();
			
			// 初始化每日任务
			DailyQuestController.GetInstance().InitDailyQuestList();
			
            StartCoroutine(LoadingScene());
        }
    }
    
    IEnumerator LoadingScene() {
        yield return new WaitForEndOfFrame();
        // LoadingNetWorkData must have stored a callback before this runs.
        _doDownLoadFinish();
    }

    public void LoadSecens() {
        // StartCoroutine runs LoadLevel up to its first yield before returning, so for a non-empty
        // level asyOpera is already set when this returns.
        StartCoroutine("LoadLevel");
    }

    IEnumerator LoadLevel() {
		if(!string.IsNullOrEmpty(loadingLevel)){
			asyOpera = Application.LoadLevelAsync(loadingLevel);
	        yield return asyOpera;
		} else {
			Debug.LogError("_loadingLevel is null or empty!");
		}
    }

    public void UpdateNickName(string userName) {
        if (PlayerSession.getInstance().isCanLogOut) {
            StartCoroutine(StartUpdateNickName(userName));
        }
    }

    IEnumerator StartUpdateNickName(string userName) {
        // Polls once per frame until LoginProxy is idle, so this request is sent only after the
        // current one finishes. Logout and recharge uploads wait the same way.
        while (Instance.loginProxy.GetIsBusy()) {
            yield return null;
        }
        Debug.Log("updateNickName........");
        Instance.loginProxy.UpdateNickName(NetworkUtil.HTTP_SERVER_URL, userName);

        yield return null;
    }

    public void LogOut() {
        if (PlayerSession.getInstance().isCanLogOut) {
            StartCoroutine("StartLogOut");
        }
    }

    IEnumerator StartLogOut() {
        while (Instance.loginProxy.GetIsBusy()) {
            yield return null;
        }
        Instance.loginProxy.Logout(NetworkUtil.HTTP_SERVER_URL);
        yield return null;
    }

	public void UpLoadRecharge(int rechargeId, string RechargeTime, int isSuccess) {
		StartCoroutine(StartUpLoadRecharge(rechargeId, RechargeTime, isSuccess));

	}

	IEnumerator StartUpLoadRecharge(int rechargeId, string RechargeTime, int isSuccess) {
		while (Instance.loginProxy.GetIsBusy()) {
			yield return null;
		}

		Instance.loginProxy.UpLoadRechargeInfo(NetworkUtil.HTTP_SERVER_URL, rechargeId,RechargeTime, isSuccess);
		yield return null;
	}

}
