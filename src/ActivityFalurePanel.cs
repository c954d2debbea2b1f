/*
 * Failure panel shown at the end of a run: enabling it plays the fail sound if voice is on, and
 * its two buttons either restart the same challenge or return to the menu. Both handlers first
 * unpause GamePlay and set Time.timeScale to 1. They then change PlayerSession state, and only
 * after that ask LoadingController to switch scenes.
 */
using UnityEngine;

public class ActivityFalurePanel : MonoBehaviour
{
    public Transform homeButton;
    public Transform onceAgainButton;
    // Use this for initialization
    void Start()
    {
        // Listeners are added in Start, which runs once per component, while OnEnable runs on
        // every showing, so re-showing the panel replays the sound without adding more click
        // handlers.
        UIEventListener.Get(homeButton.gameObject).onClick += HomeButtonButtonHandler;
        UIEventListener.Get(onceAgainButton.gameObject).onClick += OnceAgainButtonHandler;
    }

    void OnEnable()
    {
        PlayVoice();
    }

    private void OnceAgainButtonHandler(GameObject go)
    {
        GamePlay.main.GamePause(false);
        Time.timeScale = 1;
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);

        //保存再来一次数据
        PlayerSession.getInstance().PlayGameTimes += 1;
        // Maps the selected hero id to CurrentHeroIndex; the order is not numeric, since xhh gives
        // 4 and xxx gives 3, and an id matching none of these leaves the previous index as it was.
        if (PlayerSession.getInstance().selectHeroId == MyParameter.xyyHeroId)
        {
            PlayerSession.getInstance().CurrentHeroIndex = 0;
        }
        if (PlayerSession.getInstance().selectHeroId == MyParameter.myyHeroId)
        {
            PlayerSession.getInstance().CurrentHeroIndex = 1;
        }
        if (PlayerSession.getInstance().selectHeroId == MyParameter.lyyHeroId)
        {
            PlayerSession.getInstance().CurrentHeroIndex = 2;
        }
        if (PlayerSession.getInstance().selectHeroId == MyParameter.xhhHeroId)
        {
            PlayerSession.getInstance().CurrentHeroIndex = 4;
        }
        if (PlayerSession.getInstance().selectHeroId == MyParameter.xxxHeroId)
        {
            PlayerSession.getInstance().CurrentHeroIndex = 3;
        }
        if (PlayerSession.getInstance().selectHeroId == MyParameter.fyyHeroId)
        {
            PlayerSession.getInstance().CurrentHeroIndex = 5;
        }
        UnityEngine.GameObject loadingDataGameObject = GameObject.Find("LoadingData");
        // Moves the LoadingData object to the scene root before the session is reset and the level
        // switch is requested.
        loadingDataGameObject.transform.parent = null;
        //再来一次重置Session
        PlayerSession.getInstance().ResetSessionData();
        PlayerSession.getInstance().ResetDataInStarNewGame();

        //首页进入的副本活动ID为26004
        PlayerSession.getInstance().NowActivityId = (int)ActivityTypeEnum.HTLChallenge;
        SpecialSkillController.GetInstance().ChangeActiveSkill(PlayerSession.getInstance().selectHeroId);

        // Hero index, activity id and active skill are all written to the session before the
        // switch to PlayGame is requested.
        LoadingController.Instance.SwitchLevel("PlayGame", false);

        DataEyeEvent.GetInstance().EverydayEnterBossLevelTimes();
    }

    private void HomeButtonButtonHandler(GameObject go)
    {
        GamePlay.main.GamePause(false);
        MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
        PlayerSession.getInstance().IsFromGamePlayToMainMenu = true;

        // timeScale has to be 1 before the Invoke below, because Invoke counts scaled time; at a
        // scale of 0 the 0.3 second LoadLevel call would never fire.
        Time.timeScale = 1;
        PlayerSession.getInstance().heroMoveController.RestartGamePlay();
        // GetPlayScore is read and saved before ResetSessionData runs on the next line.
        PlayerSession.getInstance().SavePlayerMaxCountAndTotalCount(PlayerSession.getInstance().GetPlayScore());
        PlayerSession.getInstance().ResetSessionData();
        Invoke("LoadLevel", 0.3f);
    }

    void LoadLevel()
    {
        LoadingController.Instance.SwitchLevel("Menu", false);
    }

    public void PlayVoice()
    {
        // Only a stored IsPlayVoice of exactly 1 plays the fail clip; any other value stays
        // silent.
        if (PlayerSession.getInstance().PlayerInfo.IsPlayVoice == 1)
        {
            AudioClip dieSound = GameAssetPool.GetInstance().GetAudioClip((int)AudioTypeEnum.Fail);
            MusicManager.GetInstance().PlayAudio(dieSound);
        }
    }
}
