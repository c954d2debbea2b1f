/*
 * Runs the gold box opening screen in one of three scenes. GamePlay spends a stored gold box,
 * LuckDraw buys a draw, and Free is started from outside through OutSideReadyOpenGoldBox and
 * reports back by callback. A draw resets the box, asks BuyAndRechargeUtil for a random prize id,
 * and shows that prize's icon and texts. It then chains GoldBoxOpen's open animation into its drop
 * animation. DownGoldBoxFinish restores the time scale for the scene, updates labels and buttons,
 * and clears isNowOpenGoldBox so the next click can draw again.
 */
using UnityEngine;

public class GoldBoxPanel : MonoBehaviour {
	
	//打开按钮
	public Transform openGoldBoxButton;
	public GameObject goldBoxGameObject;
	public UILabel noticeLabel;
	public UILabel goldBoxCountLabel;
	public OpenGoldBoxSence openGoldBoxSence = OpenGoldBoxSence.GamePlay;
	private int openGoldBoxPrice = MyParameter.luckDrawPrice;
	//正在打开?
	public bool isNowOpenGoldBox = false;
	/// <summary>
	/// Set once GamePlay has no gold boxes left. The next click then closes the panel and shows the
	/// settlement instead of opening another box.
	/// </summary>
	private bool isOpenGoldBoxOver = false;
	/// <summary>
	/// After a LuckDraw, this sets the time scale to 0 when true and to 1 when false.
	/// </summary>
	public bool isInGamePlaySence = true;
	
	public 	GameObject prizeGameObjcet;
	public 	GameObject prizeListGameObjcet;
	public 	UILabel prizeGetNumberAndNameLabel;
	public 	UILabel prizeDescLabel;
	private GoldBoxOpen openScript;

	public 	GameObject onceAgainGameObjcet;
	public 	GameObject normalCostGameObjcet;
	public 	GameObject normalButtonLabel;
    public  GameObject gesture;

    private CloseGoldBoxWhenOpenFinish myCloseGoldBoxWheneFinish = null;

	void Awake()
	{
		openScript = goldBoxGameObject.GetComponent<GoldBoxOpen>();
	}
	
	void Start()
	{
		// The Free scene gets no click handler and opens only through OutSideReadyOpenGoldBox.
		if(openGoldBoxSence != OpenGoldBoxSence.Free)
		{
			UIEventListener.Get(openGoldBoxButton.gameObject).onClick += OpenGoldBoxHandler;
		}
	}
	
	void OnEnable()
	{
		if(openGoldBoxSence == OpenGoldBoxSence.GamePlay && goldBoxCountLabel != null)
		{
			goldBoxCountLabel.text = PlayerSession.getInstance ().GetGoldBoxCount().ToString();
		}
		
		//添加字典
		prizeListGameObjcet.GetComponent<GoldBoxPrizeList>().AddGameIntoDic();
		prizeListGameObjcet.GetComponent<GoldBoxPrizeList>().CloseAllPrize();
		
		goldBoxGameObject.SetActive(true);
		prizeGameObjcet.SetActive(false);
		
		//初始化。防止打开封皮后关闭的情况
		openScript.ResetGoldBox();

		if(openGoldBoxSence == OpenGoldBoxSence.LuckDraw)
		{
			normalCostGameObjcet.SetActive(true);
			normalButtonLabel.SetActive(true);

			onceAgainGameObjcet.SetActive(false);

            // The hint gesture shows until OpenGoldBoxHandler records the player's first optional
            // draw.
            if (PlayerSession.getInstance().PlayerInfo.IsFinishNonComuplsoryLuckDraw == 0)
            {
                gesture.SetActive(true);
            }
		}
	}
	
	private void OpenGoldBoxHandler(GameObject go)
	{
		MusicManager.GetInstance ().PlayUIAudio ((int)AudioTypeEnum.UIBotton);
		
		
		MusicManager.GetInstance ().PlayUIAudio ((int)AudioTypeEnum.UIBotton);

        if (PlayerSession.getInstance().PlayerInfo.IsFinishNonComuplsoryLuckDraw == 0)
        {
            PlayerSession.getInstance().SaveFinishNonComuplsoryLuckDraw();
            if (gesture != null)
            {
                gesture.SetActive(false);
            }
        }


		
		if (isOpenGoldBoxOver)
		{
			if(openGoldBoxSence == OpenGoldBoxSence.GamePlay)
			{
				PopViewGamePlayControl.getInstance ().CloseRevivePop();
				PopViewGamePlayControl.getInstance ().ShowSettlementPop();
				
				PlayerSession.getInstance ().goldBoxController.HideGoldBoxGameObjcet();
			}
			else if(openGoldBoxSence == OpenGoldBoxSence.LuckDraw)
			{

			}
		}
		else 
		{
			// Clicks during an opening animation are ignored until DownGoldBoxFinish clears the
			// flag.
			if(isNowOpenGoldBox)
			{
				return;
			}
			
			// GamePlay takes one stored box off the count before drawing. LuckDraw draws only when
			// Buy succeeds, then records the spend along with the remaining balance.
			if(openGoldBoxSence == OpenGoldBoxSence.GamePlay)
			{
				//开始减一个
				PlayerSession.getInstance ().SetGoldBoxCount(-1);
				ReadyOpenGoldBox();
			}
			else if(openGoldBoxSence == OpenGoldBoxSence.LuckDraw)
			{
				if (BuyAndRechargeUtil.Buy(MyParameter.luckDrawCostId, openGoldBoxPrice))
				{
					DataEyeEvent.GetInstance ().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume,VirtualMoneyReason.LuckDraw,(VirtualMoneyEnum)MyParameter.luckDrawCostId,openGoldBoxPrice,PlayerSession.getInstance().GetItemModelById((int)MyParameter.luckDrawCostId).getCount());
					
					ReadyOpenGoldBox ();
				}
				else
				{
					return;
				}
			}
			else
			{
				//打开金宝箱，获取一个随机金宝箱并显示，随机金宝箱里面的物品。
				ReadyOpenGoldBox();
			}
		}
	}
	
	/// <summary>
	/// Marks a draw in progress and shows the closed box with no prize. The random result arrives
	/// later in OpenGoldBox.
	/// </summary>
	public void ReadyOpenGoldBox()
	{
		isNowOpenGoldBox = true;
		goldBoxGameObject.SetActive(true);
		prizeGameObjcet.SetActive(false);
		
		//把金宝箱盖子复位
		openScript.ResetGoldBox();

        RandomLuckDraw();
	}
	
	/// <summary>
	/// Entry point for the Free scene. It stores the callback that DownGoldBoxFinish runs once, and
	/// fetches the opener if it is still unset.
	/// </summary>
	public void OutSideReadyOpenGoldBox(CloseGoldBoxWhenOpenFinish finishFuc)
	{
		myCloseGoldBoxWheneFinish = finishFuc;
		goldBoxGameObject.SetActive(true);
		prizeGameObjcet.SetActive(false);
		
		if(openScript == null)
		{
			openScript = goldBoxGameObject.GetComponent<GoldBoxOpen>();
		}
		
		//把金宝箱盖子复位
		openScript.ResetGoldBox();
		
		RandomLuckDraw();
		
	}
	
	private void RandomLuckDraw()
	{
		// OpenGoldBox is passed as the callback and receives the drawn luck draw id.
		BuyAndRechargeUtil.RandomLuckDrawPrize(OpenGoldBox);
	}
	
	private void OpenGoldBox(int id)
	{
		//如果不隐藏：防止启动的时候可以看到物品
		prizeGameObjcet.SetActive(false);

		// The id selects a luck draw row. That row's prize item icon name picks which prize object
		// GoldBoxPrizeList shows.
		LuckDrawModel luckModel = ConfigContext.GetInstance().GetLuckDrawModelById(id);
		ItemModel itemModel = ConfigContext.GetInstance().GetItemById(luckModel.getPrizeItemId());
		
		
		prizeListGameObjcet.GetComponent<GoldBoxPrizeList>().ShowOnePrizeByKey(itemModel.getIcon());
		
		prizeGetNumberAndNameLabel.text = luckModel.getName();
		prizeDescLabel.text = luckModel.getPrizeUseDesc();
		
		// OpenGoldBoxFinish runs once the cover is open and starts the drop with
		// DownGoldBoxFinish.
		openScript.OpenGoldBoxAnimation(OpenGoldBoxFinish);
		
	}
	
	//打开动画播放完，开始播放落下动画
	void OpenGoldBoxFinish()
	{
		prizeGameObjcet.SetActive(true);
		openScript.DownGoldBoxAnimation(DownGoldBoxFinish);
	}
	
	//盖子落下动画播放完
	void DownGoldBoxFinish()
	{
		goldBoxGameObject.SetActive(false);
		
		if(openGoldBoxSence == OpenGoldBoxSence.GamePlay)
		{
			// Undoes the 0.001 time scale that GoldBoxOpen set when the cover began to open.
			Time.timeScale = 1;

            if (goldBoxCountLabel != null)
            {
                goldBoxCountLabel.text = PlayerSession.getInstance().GetGoldBoxCount().ToString();
            }
            // With no boxes left, the next click closes the panel. For example, opening the last
            // of one box leaves 0 and sets the flag.
            if (PlayerSession.getInstance().GetGoldBoxCount() < 1)
            {
                isOpenGoldBoxOver = true;

                if (noticeLabel != null)
                {
                    noticeLabel.text = "点击任意位置继续";
                }
            }
		}
		else if(openGoldBoxSence == OpenGoldBoxSence.LuckDraw)
		{
			if(isInGamePlaySence)
			{
				Time.timeScale = 0;
			}
			else
			{
				Time.timeScale = 1;
			}
			
			normalCostGameObjcet.SetActive (false);
			normalButtonLabel.SetActive (false);
			
			// Swaps the cost display for the draw-again button; OnEnable swaps them back.
			onceAgainGameObjcet.SetActive(true);
		}
		else if(openGoldBoxSence == OpenGoldBoxSence.Free && myCloseGoldBoxWheneFinish!=null)
		{
			myCloseGoldBoxWheneFinish();
			myCloseGoldBoxWheneFinish = null;
		}
		
		isNowOpenGoldBox = false;
		// Each finished draw, in any scene, counts one toward the luck draw achievement.
		AchievementController.getInstance().ChangeLuckDrawTimesAchieve(1);
	}
	
	public delegate void CloseGoldBoxWhenOpenFinish();
}
