/*
 * Drives the sign-in pop-up. Each OnEnable sets the sign-in buttons from the player's IsSignIn
 * flag, destroys old cells, and rebuilds one SignList per player sign-in model over several
 * frames, subscribing each cell to resetSignListEvent. Cells reach back through the static
 * instance: ShowBuQian stores a cell's callback for the BuQian button, and doMySignInOver holds
 * today's cell animation for SignInHandler. Signing in saves the day, grants and reports the
 * prize, and closes the pop-up 1.5 s later.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 新手签到
/// </summary>
public class SignPop : MonoBehaviour
{
    public Transform panelParent;
    public Transform panelNextThreeDaysParent;

    public GameObject prefab;

    public Transform signInButton;
    public Transform canNotSignInButton;

    public UISprite buQianIcon;
    public UILabel buQianLabel;
    public Transform buQianButton;
    public Transform canNotBuQianButton;

    public Transform flyEndPoint;

    public Vector3[] myLoactionPositions;

    /// <summary>
    /// Assigned in Awake. SignList cells call through it, so it must be set before they are tapped.
    /// </summary>
    public static SignPop instance = null;

    private SignListBuQian _signListBuQianFuc;

    public SignInOverDelegate doMySignInOver;

    public SignListBuQian SignListBuQianFuc
    {
        get { return _signListBuQianFuc; }
        set { _signListBuQianFuc = value; }
    }

    public static SignPop GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        UIEventListener.Get(buQianButton.gameObject).onClick += TotalSignListBuQianHandler;
        UIEventListener.Get(signInButton.gameObject).onClick += SignInHandler;
    }

    public event RestSignListBG resetSignListEvent;

    /// <summary>
    /// Drops the closed pop-up's cell handlers; OnEnable adds them again as the cells are rebuilt.
    /// </summary>
    private void OnDisable()
    {
        resetSignListEvent = null;
    }

    public delegate void RestSignListBG();

    public delegate void SignInOverDelegate();

    private void TotalSignListBuQianHandler(GameObject go)
    {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		if (SignListBuQianFuc != null)
		{
			DoBuQianHandler();
		}
    }

    public void DoBuQianHandler()
    {
        if (SignListBuQianFuc != null)
        {
            // The callback returns true only when the purchase went through. It is then cleared
            // and the buttons are swapped, so the same cell cannot be bought twice from here. On
            // false the callback stays, allowing another try.
            if (SignListBuQianFuc())
            {
                SignListBuQianFuc = null;
                buQianButton.gameObject.SetActive(false);
                canNotBuQianButton.gameObject.SetActive(true);
            }
        }
    }

    private void SignInHandler(GameObject go)
    {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		// Players who have already signed in today are ignored. The flag is saved first, so a
		// later tap does nothing.
		if (PlayerSession.getInstance().PlayerInfo.IsSignIn==0)
		{
        PlayerSession.getInstance().SaveToDayHaveSignIn(1);
		// Uses the same cycle mapping as SignList.UpdateUI, so the day saved and rewarded matches
		// the cell labelled as today.
		int day = ((PlayerSession.getInstance().PlayerInfo.SignInDays -1 ) % MyParameter.signInLoopDays+1);
		PlayerSession.getInstance().SaveHaveSignInByDay(day);
		SignInModel model = ConfigContext.GetInstance().GetSignInModelByDay(day);
		BuyAndRechargeUtil.SaveItem(model.getPrizeItemId(), model.getPrizeItemCount());

        // Both analytics calls report the prize. The second also sends the item count read after
        // SaveItem, so these calls must follow the grant.
        DataEyeEvent.GetInstance().ItemStatistics(ItemStatisticalWayEnum.Get, (ItemTypeStaticEnum)model.getPrizeItemId(), string.Empty, model.getPrizeItemCount(),
              1, VirtualMoneyEnum.Star, ItemStatisticalReasonEnum.SignReward);
        DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Produce, VirtualMoneyReason.Sign, (VirtualMoneyEnum)model.getPrizeItemId(),
            model.getPrizeItemCount(), PlayerSession.getInstance().GetItemModelById(model.getPrizeItemId()).getCount());

		AchievementController.getInstance().ChangeSignInDaysAchieve(1);
        
        canNotSignInButton.gameObject.SetActive(true);
        signInButton.gameObject.SetActive(false);

		//动画 播放1.5s后关闭自身
		if (doMySignInOver != null)
			doMySignInOver();
		// The delay lets the cell's fly effect (a 0.5 s tween, hidden at 0.6 s) finish before the
		// pop-up closes.
		Invoke("CloseThisPop", 1.5f);
		}
    }

	void CloseThisPop()
	{
		// If the pop-up was already closed during the delay, CloseAllPop is skipped, but the guide
		// check below still runs.
		if (this.gameObject.activeSelf)
			PopViewCloseControl.GetInstance().CloseAllPop();
        //签到成功转场动画结束后打开尊享弹窗
		if (PlayerSession.getInstance().PlayerInfo.IsFinishGuide == 1)
			MainMenuPanel.main.ShowCunZhangZhuFu();
	}

    void OnEnable()
    {
        if (PlayerSession.getInstance().PlayerInfo.IsSignIn==0)
        {
            canNotSignInButton.gameObject.SetActive(false);
            signInButton.gameObject.SetActive(true);
        }
        else
        {
            canNotSignInButton.gameObject.SetActive(true);
            signInButton.gameObject.SetActive(false);
        }
        
        // Rebuilding on every opening picks up sign-in state that changed since the pop-up was
        // last shown.
        GameObjectUtil.DestroyChildren(panelParent);
        GameObjectUtil.DestroyChildren(panelNextThreeDaysParent);
        List<SignInModel> models = PlayerSession.getInstance().GetAllSignInModelList();
        StartCoroutine(UpdateModel(models));
    }

    private System.Collections.IEnumerator UpdateModel(List<SignInModel> models)
    {
        // Waits one frame before building and one more after each cell, spreading the
        // instantiation over several frames.
        yield return null;
        for (int i = 0; i < models.Count; i++)
        {
           GameObject go = CreatePrefab();
           if (go != null)
           {
               // The first four cells go under panelParent and the rest under
               // panelNextThreeDaysParent. Each cell gets the fly target relative to its own
               // parent. myLoactionPositions needs at least models.Count entries.
               if (i<4)
               {
                   go.transform.parent = panelParent;
                   go.GetComponent<SignList>().SetFlyEndPoint(flyEndPoint.localPosition, panelParent.localPosition);

               }else
               {
                    go.transform.parent = panelNextThreeDaysParent;
                    go.GetComponent<SignList>().SetFlyEndPoint(flyEndPoint.localPosition, panelNextThreeDaysParent.localPosition);
               }
               go.transform.localScale = Vector3.one;
               go.transform.localPosition = myLoactionPositions[i];
               go.SetActive(true);
               go.GetComponent<SignList>().UpdateUI(models[i]);
               resetSignListEvent += go.GetComponent<SignList>().RestBackGround;
               yield return null;
           }
        }

    }

    GameObject CreatePrefab()
    {
        return Instantiate(prefab);
    }

    public void ShowBuQian(int signId, SignListBuQian fuction)
    {
        SignListBuQianFuc = fuction;

        SignInModel model = ConfigContext.GetInstance().GetSignInModelById(signId);
        SignInModel haveSignInModel = PlayerSession.getInstance().GetSignInModelById(signId);
        int costItemId = model.getBuQianCostItemId();
        ItemModel itemModel = ConfigContext.GetInstance().GetItemById(costItemId);
        buQianIcon.spriteName = itemModel.getIcon();
        int needRecastCount = model.getBuQianCostCount();
        buQianLabel.text = needRecastCount.ToString();
        // Eligibility comes from the player's model, while the cost comes from config.
        if (haveSignInModel.IsCanBuQian==1)
        {
            buQianButton.gameObject.SetActive(true);
            canNotBuQianButton.gameObject.SetActive(false);
        }
        else
        {
            buQianButton.gameObject.SetActive(false);
            canNotBuQianButton.gameObject.SetActive(true);
        }
    }

    public delegate bool SignListBuQian();

    public void DoResetSignListBG()
    {
        resetSignListEvent();
    }
}
