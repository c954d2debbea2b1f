/// <summary>
/// 成就达成后的UI效果
/// </summary>
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

/// <summary>
/// Both the sure and the close button run CloseTitle. The share button runs a share flow and passes
/// CloseTitle as the callback, so closing and advancing happen after the share.
/// </summary>
public class ShowFinishTitleSuccess : MonoBehaviour
{
    public UISprite clothesIcon;
	public Transform sureButton;
	public Transform closeButton;
	public Transform shareButton;
    public GameObject GameIcon;

    /// <summary>
    /// Set in Awake, so GetInstance returns the most recently awakened copy, and null before any
    /// copy has awoken.
    /// </summary>
    static ShowFinishTitleSuccess instance = null;
    public static ShowFinishTitleSuccess GetInstance()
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
        CloseTitle();
    }

    void CloseTitle()
    {
        // Releases the share lock that ShareButtonHandler sets, so the next achievement shown can
        // be shared.
        PlayerSession.getInstance().isCanShareNow = true;
        if (PopViewCloseControl.GetInstance() != null)
        {
            PopViewCloseControl.GetInstance().CloseAllPop();
        }
        //检查是否有新成就 无：关闭弹窗 有：继续展示新成就
        if (PopViewGamePlayControl.getInstance() != null)
        {
            // If new achievements remain, the pop-up is shown again and refilled with the first
            // one. Otherwise the pop-up is closed.
            if (PlayerSession.getInstance().GetIsHaveNewFinishAchieve())
            {
                PopViewGamePlayControl.getInstance().ShowFinishTitlePop();
                GetInstance().ChangeUIInfo(PlayerSession.getInstance().GetFirstNewFinishAchieve());
            }
            else
            {
                PopViewGamePlayControl.getInstance().CloseFinishTitlePop();
            }
        }
    }

    void ShareButtonHandler(GameObject go)
    {
		//防止earlySdk微信分享多次点击
		if (!PlayerSession.getInstance().isCanShareNow)
			return;
		// The flag stays false until CloseTitle runs from the share callback, so repeated taps
		// during a share are ignored.
		PlayerSession.getInstance ().isCanShareNow = false;
		// With the daily share prize untaken (0), a plain share is used. Otherwise the icon is
		// shown and the buttons are hidden before a capture with area arguments 0,0,1,1 is shared.
		if (PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0)
		{
            AndroidSDKManager.GetInstance().WeiChatShare(CloseTitle);
		}
		else
		{
            GameIcon.SetActive(true);
            sureButton.gameObject.SetActive(false);
            shareButton.gameObject.SetActive(false);
            AndroidSDKManager.GetInstance().CaptureScreenAndShare(0f, 0f, 1f, 1f, CloseTitle);
		}
    }

    public void ChangeUIInfo(AchieveModel configModel)
    {
        // Undoes what the capture path changed: the icon is hidden and both buttons are visible
        // again.
        GameIcon.SetActive(false);
	    sureButton.gameObject.SetActive(true);
        shareButton.gameObject.SetActive(true);
        if (clothesIcon != null)
        {
            clothesIcon.spriteName = configModel.getAchieveIcon();
        }

        ScalePrize(this.gameObject, 0.2f, Vector3.one);
    }

    public void ScalePrize(GameObject go, float time, Vector3 maxScale)
    {

        // Starting from zero scale makes the panel grow to maxScale over time seconds, which is
        // 0.2 s here.
        go.transform.localScale = Vector3.zero;

        TweenScale.Begin(go, time, maxScale);
    }
}
