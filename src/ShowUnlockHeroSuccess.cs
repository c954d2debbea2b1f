/*
 * Pop-up for an unlocked clothes item. ChangeUIInfo fills in the name and big icon and scales the
 * panel in. The sure and close buttons close it and record the role-unlock achievement. The share
 * button locks sharing, runs one of two share flows, and passes CloseAndSaveAchieve as the
 * callback, so closing and the achievement update follow the share.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class ShowUnlockHeroSuccess : MonoBehaviour
{
    public UILabel ClothesName;
    public UISprite clothesIcon;
    public Transform sureButton;
    public Transform closeButton;
    public Transform shareButton;
    public GameObject GameIcon;


    static ShowUnlockHeroSuccess instance = null;
    public static ShowUnlockHeroSuccess GetInstance()
    {
        return instance;
    }
    void Awake()
    {
        instance = this;
    }

    //// Use this for initialization
    void Start()
    {
        UIEventListener.Get(closeButton.gameObject).onClick += SureButtonHandler;
        UIEventListener.Get(sureButton.gameObject).onClick += SureButtonHandler;
        UIEventListener.Get(shareButton.gameObject).onClick += ShareButtonHandler;
    }

    void SureButtonHandler(GameObject go)
    {
        CloseAndSaveAchieve();
    }

	void CloseAndSaveAchieve()
	{
		// Clears the share lock and adds 1 to the role-unlock achievement before closing. This
		// runs the same way whether the pop-up was closed directly or after a share.
		PlayerSession.getInstance().isCanShareNow = true;
		AchievementController.getInstance().ChangeRoleUnlockAchieve(1);
		if (PopViewGamePlayControl.getInstance() != null)
		{
			PopViewGamePlayControl.getInstance().CloseUnlockHeroSuccessPop();
		}
	}

    void ShareButtonHandler(GameObject go)
    {
		if (!PlayerSession.getInstance().isCanShareNow)
			return;
		PlayerSession.getInstance().isCanShareNow = false;
        // If starting a share throws, the lock is released so the player can try again. Otherwise
        // it stays set until the callback runs.
        try
        {
		    if (PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0)
		    {
                AndroidSDKManager.GetInstance().WeiChatShare(CloseAndSaveAchieve);
		    }
		    else
		    {
			    GameIcon.SetActive(true);
			    sureButton.gameObject.SetActive(false);
			    shareButton.gameObject.SetActive(false);
			    AndroidSDKManager.GetInstance().CaptureScreenAndShare(0f,0f,1f,1f, CloseAndSaveAchieve);
		    }
        }
        catch (System.Exception ex)
        {
            Debug.Log("share error-->" + ex);
            PlayerSession.getInstance().isCanShareNow = true;
        }

    }

    public void ChangeUIInfo(ClothesModel configClothesModel)
    {
        GameIcon.SetActive(false);
        sureButton.gameObject.SetActive(true);
        shareButton.gameObject.SetActive(true);
        if (ClothesName != null)
        {
            ClothesName.text = configClothesModel.getShowName();
        }
        if (clothesIcon != null)
        {
            clothesIcon.spriteName = configClothesModel.getBigIcon();
        }

        // Restores the buttons and plays a 0.2 s scale-in from zero.
        ScalePrize(this.gameObject, 0.2f, Vector3.one);
    }

    public void ScalePrize(GameObject go, float time, Vector3 maxScale)
    {

        go.transform.localScale = Vector3.zero;

        //使用tween缩放动画
        TweenScale.Begin(go, time, maxScale);
    }
}
