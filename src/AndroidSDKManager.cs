using UnityEngine;
using System.Collections;

/// <summary>
/// The bridge to the phone's SDKs: SMS billing, WeChat share, the 360 login, the operator's
/// activity page and exit dialog. Calls go to the current Android activity; the phone answers with
/// UnitySendMessage to this object, so it is made on first use, named as the phone expects, and
/// kept through scene loads.
/// </summary>
public class AndroidSDKManager : MonoBehaviour {

	public delegate void SMSBuyFinishDelegate(int id);
	public delegate void ShareFinishDelegate();

	private static AndroidSDKManager instance = null;

	private AndroidJavaObject activity;

	// The purchase waiting for the billing's answer, and the id handed back to its callback.
	private SMSBuyFinishDelegate buySuccess;
	private SMSBuyFinishDelegate buyFail;
	private int buyId;

	private ShareFinishDelegate shareFinish;

	public static AndroidSDKManager GetInstance() {
		if (instance == null) {
			new GameObject("AndroidSDKManager").AddComponent<AndroidSDKManager>();
		}
		return instance;
	}

	void Awake() {
		instance = this;
		DontDestroyOnLoad(gameObject);
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	}

	/// <summary>
	/// Bills the pay code by SMS. Only a paid answer runs success; anything else runs fail. Both
	/// get the id given here.
	/// </summary>
	public void SMSBuyItems(string payCode, SMSBuyFinishDelegate success, SMSBuyFinishDelegate fail, int id) {
		buySuccess = success;
		buyFail = fail;
		buyId = id;
		activity.Call("smsBuyItems", payCode);
	}

	public void OnSMSBuyFinish(string result) {
		SMSBuyFinishDelegate callback = result == "1" ? buySuccess : buyFail;
		buySuccess = null;
		buyFail = null;
		if (callback != null) {
			callback(buyId);
		}
	}

	public void WeiChatShare(ShareFinishDelegate finish) {
		shareFinish = finish;
		activity.Call("weiChatShare");
	}

	/// <summary>
	/// Shares a part of the screen given in fractions of it. The capture waits for the end of the
	/// frame, so the layout the caller has just set is the one shared.
	/// </summary>
	public void CaptureScreenAndShare(float x, float y, float width, float height, ShareFinishDelegate finish) {
		shareFinish = finish;
		StartCoroutine(CaptureAndShare(x, y, width, height));
	}

	IEnumerator CaptureAndShare(float x, float y, float width, float height) {
		yield return new WaitForEndOfFrame();
		activity.Call("captureScreenAndShare", (int)(x * Screen.width), (int)(y * Screen.height),
			(int)(width * Screen.width), (int)(height * Screen.height));
	}

	/// <summary>
	/// The share is over either way. A share that was done earns the daily share prize, offered
	/// while it is not taken today; then the caller's finish waits until the prize is taken, as it
	/// may close every pop.
	/// </summary>
	public void OnShareFinish(string result) {
		if (result == "1" && PlayerSession.getInstance().PlayerInfo.IsGetEveryDaySharePrize == 0) {
			if (PopViewCloseControl.GetInstance() != null) {
				PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.WeiChatSharePrizePop);
			} else if (PopViewGamePlayControl.getInstance() != null) {
				PopViewGamePlayControl.getInstance().ShowWeiChatPrizePop();
			}
			return;
		}
		FinishShare();
	}

	public void OnGetSharePrizeFinish() {
		activity.Call("onGetSharePrizeFinish");
		FinishShare();
	}

	void FinishShare() {
		ShareFinishDelegate finish = shareFinish;
		shareFinish = null;
		if (finish != null) {
			finish();
		}
	}

	public void Game360Login() {
		activity.Call("game360Login");
	}

	/// <summary>A 360 login gives its prize once: the menu's login button goes away.</summary>
	public void OnGame360LoginFinish(string result) {
		if (result != "1") {
			Debug.Log("360 login failed");
			return;
		}
		if (MainMenuPanel.main != null) {
			MainMenuPanel.main.Close360LoginPrizeButton();
		}
		if (PopViewCloseControl.GetInstance() != null) {
			PopViewCloseControl.GetInstance().ShowPop(MenuPopEnum.Prize360LoginPop);
		}
	}

	public void ShowActive() {
		activity.Call("showActive");
	}

	/// <summary>The phone's own exit dialog asks once more; the game quits only if the player confirms.</summary>
	public void SMSExit() {
		activity.Call("smsExit");
	}

	public void OnSMSExit(string result) {
		if (result == "1") {
			Application.Quit();
		}
	}
}
