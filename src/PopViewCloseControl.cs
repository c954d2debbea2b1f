/*
 * Runs the main menu's pop-up panels through one static instance that Awake sets, so GetInstance
 * returns null until this component has woken and the most recently woken one afterwards. ShowPop
 * and ShowLiBao first call CloseAllPop, then switch on one panel, its close control and a mask.
 * ShowMask raises PlayerSession's IsShowMask and CloseAllPop clears it, so the flag follows
 * whether a pop mask is up. Close handlers go back through CloseAllPop, and some hand on to the
 * next panel: the start screen leads to ShowNoticePanel, the notice leads to ShowSignPanel and the
 * sign pop leads to ShowCunZhangZhuFu.
 */
using UnityEngine;

public class PopViewCloseControl : MonoBehaviour {

	private static PopViewCloseControl instance = null;
	
	public GameObject topPop; //leftTopTrue, topPopStar, topPopGem, topPopPower, everyDayButtonTrue, signInButtonTrue, buttonBackTrue
	public GameObject challenge;//放在这里控制，为了控制，当弹出其他pop时，关闭红点

	public GameObject explainTips;
	public GameObject rankAndRedenvelops;

	public GameObject signPop;
	public GameObject superMaket;

	public GameObject unClockRole;

	public GameObject clickStartGame;

	public GameObject setting;
	public GameObject update;
	public GameObject activityLevel; // 挑战间点开界面底部的活动关卡按钮
	public GameObject playerInfo;
	public GameObject alertNiCheng;
	public GameObject gongGao;

	public GameObject prize360LoginPop; // 分享奖励界面
	public GameObject showHeroUnlockSuccess; // 恭喜解锁角色界面
	public GameObject showFinishTitleSuccess; // 恭喜获得称号界面
	public GameObject weiChatSharePop; // 微社区分享奖励界面

	public GameObject cunZhangZhuFu;
	public GameObject myyDaLiBao;
	public GameObject xinShouDaLiBao;
	public GameObject yyClothesLiBao;
	public GameObject teShuYouHuiLiBao;
	public GameObject cunZhangXinFaMing;
	public GameObject cunZhangLiWu;

	public GameObject closeExplainTipsButton;
	public GameObject closeSignButton;
	public GameObject backButton; // 通用的按钮
	public GameObject closeUnClockButton;
	public GameObject closeSettingButton;
	public GameObject closeGongGaoButton;
	public GameObject GongGaoButton;
	
	// 界面的4个mask
	public GameObject mask_Opaque;
	public GameObject mask_TransParents;
	public GameObject mask_LoadingPic;
	public GameObject mask_TransParentsForSetting39;
	
	public GameObject clickStart;
	
	public GameObject settingButton;
	public ButtonSelect settingButtonSelect;
	public UILabel niChengLabel;

	//红点控制
	public GameObject luckDrawRedPoint;
	public GameObject everydayRedPoint;
	public GameObject redBagRedPoint;

	/// <summary>
	/// Checked by AddCloseButtonHandLer; either field may be left unassigned.
	/// </summary>
	public GoldBoxPanel goldBoxPanel;
	public GoldBoxPanel goldBoxPanelEveryDuty;

	public static PopViewCloseControl GetInstance()
	{
		return instance;
	}
	
	public void UpdateNiCheng(){
		this.alertNiCheng.SetActive(false);
		this.niChengLabel.text = PlayerSession.getInstance().PlayerInfo.PlayerName.ToString();
	}
	
	private void Awake(){
		instance = this;
		// A PlayerSession flag asks for the start-screen pop on this load. It is cleared right
		// after, so the pop appears once per request rather than on every later load of this
		// scene.
		if(PlayerSession.getInstance().ShowStartGameSetting){
			this.ShowPop(MenuPopEnum.ClickStartGame);
			PlayerSession.getInstance().ShowStartGameSetting = false;
		}
	}
	
	public void ShowPop(MenuPopEnum pop){
		// Everything is hidden first, so at most one pop, close control and mask are up after the
		// call; a value with no case of its own ends with everything closed.
		this.CloseAllPop();
		switch(pop){
		case MenuPopEnum.Challenge:
			this.challenge.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseButton);
			// Red points are only switched on here and CloseAllPop does not hide them, so a zero
			// counter leaves each point as it was.
			if(PlayerSession.getInstance().TipEverydayDutyTimes > 0){
				this.EverydutyRedPoint(true);
			}
			
			if(PlayerSession.getInstance().TipRedBagTimes > 0){
				this.RedBagRedPoint(true);
			}
			break;
		case MenuPopEnum.ExplainTips:
			this.explainTips.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseExplainTipsButton);
			break;
		case MenuPopEnum.RankAndRedenvelops:
			this.rankAndRedenvelops.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseButton);
			break;
		case MenuPopEnum.SignPop:
			this.signPop.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseSignButton);
			break;
		case MenuPopEnum.SuperMaket:		
			this.superMaket.SetActive(true);
			// The luck-draw point shows while IsFinishFreeLuckDrawEveryDay is below
			// TipLuckDrawTimes: with values 0 and 1 it lights, and with 1 and 1 it does not.
			if(PlayerSession.getInstance().PlayerInfo.IsFinishFreeLuckDrawEveryDay < PlayerSession.getInstance().TipLuckDrawTimes){
				this.LuckDrawRedPoint(true);
			}
			this.ShowCloseButton(CloseButtonEnum.CloseButton);
			break;
		case MenuPopEnum.UnClockRole:
			this.unClockRole.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseUnClockButton);
			break;
		case MenuPopEnum.ClickStartGame:
			this.clickStartGame.SetActive(true);
			// IsStartGameClickPop, the loading music and the muted audio sources stay this way
			// until AddStartGameClickButtonHandler reverses all three.
			PlayerSession.getInstance().IsStartGameClickPop = true;
			// The settings button is hooked to AddSettingButtonHandLer here, which opens the
			// settings layer on top of whatever pop is showing.
			UIEventListener.Get(this.settingButton).onClick += this.AddSettingButtonHandLer;
			MusicManager.GetInstance().ChangeBGMusic(BGMType.LoadingBGM);
			MusicManager.GetInstance().MuteAudioSource(true);
			this.ShowCloseButton(CloseButtonEnum.ClickStart);
			break;
		case MenuPopEnum.Setting:
			break;
		case MenuPopEnum.GongGao:
			this.gongGao.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseGongGaoButton);
			break;
		case MenuPopEnum.Update:
			this.update.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseButton);
			break;
		case MenuPopEnum.ActivityLevel:
			this.activityLevel.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseButton);
			break;
		case MenuPopEnum.PlayerInfo:
			this.playerInfo.SetActive(true);
			this.ShowCloseButton(CloseButtonEnum.CloseButton);
			break;
		case MenuPopEnum.Prize360LoginPop:
			// The four reward pops in these cases get only the transparent mask. ShowCloseButton
			// is not called, so no close control is wired for them here.
			this.prize360LoginPop.SetActive(true);
			this.ShowMask(MaskEnum.Mask_TransParents);
			break;
		case MenuPopEnum.ShowHeroUnlcokSuccess:
			this.showHeroUnlockSuccess.SetActive(true);
			this.ShowMask(MaskEnum.Mask_TransParents);
			break;
		case MenuPopEnum.ShowFinishTitleSuccess:
			this.showFinishTitleSuccess.SetActive(true);
			this.ShowMask(MaskEnum.Mask_TransParents);
			break;
		case MenuPopEnum.WeiChatSharePrizePop:
			this.weiChatSharePop.SetActive(true);
			this.ShowMask(MaskEnum.Mask_TransParents);
			break;
		default:
			break;
			
		}
	}
	
	/// <summary>
	/// Every case removes its handler before adding it, so a pop-up opened again still runs it once
	/// a click.
	/// </summary>
	public void ShowCloseButton(CloseButtonEnum button){
		switch(button){
		case CloseButtonEnum.CloseButton:
			// The shared back button also brings up the top bar and the opaque mask, and every pop
			// that uses it closes through AddCloseButtonHandLer.
			this.topPop.SetActive(true);
			this.backButton.SetActive(true);
			this.ShowMask(MaskEnum.Mask_Opaque);
			UIEventListener.Get(this.backButton).onClick -= this.AddCloseButtonHandLer;
			UIEventListener.Get(this.backButton).onClick += this.AddCloseButtonHandLer;
			break;
		case CloseButtonEnum.CloseExplainTipsButton:
			this.ShowMask(MaskEnum.Mask_Opaque);
			this.closeExplainTipsButton.SetActive(true);
			UIEventListener.Get(this.closeExplainTipsButton).onClick -= this.AddCloseButtonHandLer;
			UIEventListener.Get(this.closeExplainTipsButton).onClick += this.AddCloseButtonHandLer;
			break;
		case CloseButtonEnum.CloseSignButton:
			this.ShowMask(MaskEnum.Mask_TransParents);
			this.closeSignButton.SetActive(true);
			UIEventListener.Get(this.closeSignButton).onClick -= this.AddCloseSignInButtonHandLer;
			UIEventListener.Get(this.closeSignButton).onClick += this.AddCloseSignInButtonHandLer;
			break;
		case CloseButtonEnum.CloseUnClockButton:
			this.ShowMask(MaskEnum.Mask_TransParents);
			this.closeUnClockButton.SetActive(true);
			UIEventListener.Get(this.closeUnClockButton).onClick -= this.AddCloseButtonHandLer;
			UIEventListener.Get(this.closeUnClockButton).onClick += this.AddCloseButtonHandLer;
			break;
		case CloseButtonEnum.ClickStart:
			// Only the loading-picture mask is shown. The clickStart object is hooked but not
			// activated here, and clicking it leads on to ShowNoticePanel.
			this.ShowMask(MaskEnum.Mask_LoadingPic);
			UIEventListener.Get(this.clickStart).onClick -= this.AddStartGameClickButtonHandler;
			UIEventListener.Get(this.clickStart).onClick += this.AddStartGameClickButtonHandler;
			break;
		case CloseButtonEnum.CloseSettingButton:
			break;
		case CloseButtonEnum.CloseGongGaoButton:
			this.ShowMask(MaskEnum.Mask_TransParents);
			this.closeGongGaoButton.SetActive(true);
			// The close button and GongGaoButton run the same notice handler, so either one closes
			// the notice and moves on to ShowSignPanel.
			this.GongGaoButton.SetActive(true);
			UIEventListener.Get(this.closeGongGaoButton).onClick -= this.AddCloseNoticeButtonHandLer;
			UIEventListener.Get(this.closeGongGaoButton).onClick += this.AddCloseNoticeButtonHandLer;
			UIEventListener.Get(this.GongGaoButton).onClick -= this.AddCloseNoticeButtonHandLer;
			UIEventListener.Get(this.GongGaoButton).onClick += this.AddCloseNoticeButtonHandLer;
			break;
		default:
			break;
			
		}
	}
	
	public void ShowMask(MaskEnum mask){
		// Each handled mask sets IsShowMask, while an unhandled value changes neither a mask nor
		// the flag. The settings mask is switched by the settings handlers directly and does not
		// touch the flag.
		switch(mask){
		case MaskEnum.Mask_Opaque:
			this.mask_Opaque.SetActive(true);
			PlayerSession.getInstance().IsShowMask = true;
			break;
		case MaskEnum.Mask_TransParents:
			this.mask_TransParents.SetActive(true);
			PlayerSession.getInstance().IsShowMask = true;
			break;
		case MaskEnum.Mask_LoadingPic:
			this.mask_LoadingPic.SetActive(true);
			PlayerSession.getInstance().IsShowMask = true;
			break;
		default:
			break;
		}
	}
	
	public void AddSettingButtonHandLer(GameObject go)
	{
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		// CloseAllPop is not called, so settings open over the current pop with their own mask,
		// and closing them leaves that pop in place.
		this.mask_TransParentsForSetting39.SetActive(true);
		this.setting.SetActive(true);
		this.closeSettingButton.SetActive(true);
		UIEventListener.Get(this.closeSettingButton).onClick -= this.AddCloseSettingClickButtonHandler;
		UIEventListener.Get(this.closeSettingButton).onClick += this.AddCloseSettingClickButtonHandler;
		this.settingButtonSelect.ChangeButton(0);
	}

	public void LuckDrawRedPoint(bool flag){
		this.luckDrawRedPoint.SetActive(flag);
	}
	
	public void EverydutyRedPoint(bool flag){
		this.everydayRedPoint.SetActive(flag);
	}
	
	public void RedBagRedPoint(bool flag){
		this.redBagRedPoint.SetActive(flag);
	}
	
	public void AddCloseSignInButtonHandLer(GameObject go){
		// If signPop is still active, CloseAllPop also calls ShowMenuGuide while IsFinishGuide is
		// 0, before this hands on to ShowCunZhangZhuFu.
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		this.CloseAllPop();
		MainMenuPanel.main.ShowCunZhangZhuFu();
	}
	
	public void AddCloseNoticeButtonHandLer(GameObject go){
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		this.CloseAllPop();
		MainMenuPanel.main.ShowSignPanel();
	}
	
	public void AddCloseButtonHandLer(GameObject go)
	{
		// The click sound plays before the gold box checks, so a blocked close still makes a
		// sound.
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);

		// While either gold box panel reports isNowOpenGoldBox, the close is ignored; a null panel
		// field skips its check.
		if(goldBoxPanel != null && goldBoxPanel.isNowOpenGoldBox)
		{
			return;
		}

		if(goldBoxPanelEveryDuty != null && goldBoxPanelEveryDuty.isNowOpenGoldBox)
		{
			return;
		}

		this.CloseAllPop();
		
		// An IsFinishGuide of 0 brings the menu guide back after the pop closes.
		if(PlayerSession.getInstance().PlayerInfo.IsFinishGuide==0)
		{
			MainMenuGuide.GetInstance().ShowMenuGuide();
		}
	}
	
	public void AddStartGameClickButtonHandler(GameObject go){
		// Undoes the start-screen state set in ShowPop, restoring home music and unmuting before
		// handing on to ShowNoticePanel.
		PlayerSession.getInstance().IsStartGameClickPop = false;
		MusicManager.GetInstance().ChangeBGMusic(BGMType.HomeBGM);
		MusicManager.GetInstance().MuteAudioSource(false);
		this.CloseAllPop();
		MainMenuPanel.main.ShowNoticePanel();
	}
	
	public void AddCloseSettingClickButtonHandler(GameObject go)
	{
		// Hides only the settings layer and its mask; the pop beneath and IsShowMask stay as they
		// were.
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		this.closeSettingButton.SetActive(false);
		this.mask_TransParentsForSetting39.SetActive(false);
		this.setting.SetActive(false);
	}
	
	public void CloseAllPop(){
		// Clears IsShowMask along with all four masks, including the settings mask, then every
		// close control and panel. The red points are left alone.
		PlayerSession.getInstance().IsShowMask = false;
		this.mask_Opaque.SetActive(false);
		this.mask_TransParents.SetActive(false);
		this.mask_LoadingPic.SetActive(false);
		this.mask_TransParentsForSetting39.SetActive(false);
		
		this.closeExplainTipsButton.SetActive(false);
		this.closeSignButton.SetActive(false);
		this.closeUnClockButton.SetActive(false);
		this.closeSettingButton.SetActive(false);
		this.closeGongGaoButton.SetActive(false);
		this.GongGaoButton.SetActive(false);
		
		this.topPop.SetActive(false);
		this.challenge.SetActive(false);
		this.explainTips.SetActive(false);
		this.rankAndRedenvelops.SetActive(false);
		this.prize360LoginPop.SetActive(false);
		this.showHeroUnlockSuccess.SetActive(false);
		this.showFinishTitleSuccess.SetActive(false);
		this.weiChatSharePop.SetActive(false);
		// signPop.activeSelf must be read before signPop is hidden a few lines down, since
		// afterwards it would be false and the guide would not reappear. This also fires when
		// ShowPop or ShowLiBao replaces an open sign pop.
		if(this.signPop.activeSelf && PlayerSession.getInstance().PlayerInfo.IsFinishGuide==0)
		{
			MainMenuGuide.GetInstance().ShowMenuGuide();
		}
		
		this.signPop.SetActive(false);
		this.superMaket.SetActive(false);
		this.unClockRole.SetActive(false);
		this.clickStartGame.SetActive(false);
		this.setting.SetActive(false);
		this.gongGao.SetActive(false);
		this.update.SetActive(false);
		this.activityLevel.SetActive(false);
		this.playerInfo.SetActive(false);
		
		this.myyDaLiBao.SetActive(false);
		this.xinShouDaLiBao.SetActive(false);
		this.cunZhangZhuFu.SetActive(false);
		this.yyClothesLiBao.SetActive(false);
		this.teShuYouHuiLiBao.SetActive(false);
		this.cunZhangLiWu.SetActive(false);
		this.cunZhangXinFaMing.SetActive(false);
	}

	public void ShowLiBao(LiBaoZhuFuEnum libao){
		// Each gift panel opens alone with the transparent mask, and an unhandled value leaves
		// everything closed.
		this.CloseAllPop();
		switch(libao){
		case LiBaoZhuFuEnum.CunZhangZhuFu:
			ShowMask(MaskEnum.Mask_TransParents);
			this.cunZhangZhuFu.SetActive(true);
			break;
		case LiBaoZhuFuEnum.MYYDaLiBao:
			ShowMask(MaskEnum.Mask_TransParents);
			this.myyDaLiBao.SetActive(true);
			break;
		case LiBaoZhuFuEnum.XinShouLiBao:
			ShowMask(MaskEnum.Mask_TransParents);
			this.xinShouDaLiBao.SetActive(true);
			break;
		case LiBaoZhuFuEnum.XYYNewYearClothes:
			ShowMask(MaskEnum.Mask_TransParents);
			this.yyClothesLiBao.SetActive(true);
			break;
		case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
			ShowMask(MaskEnum.Mask_TransParents);
			this.teShuYouHuiLiBao.SetActive(true);
			break;
		case LiBaoZhuFuEnum.CunZhangLiWu:
			ShowMask(MaskEnum.Mask_TransParents);
			this.cunZhangLiWu.SetActive(true);
			break;
		case LiBaoZhuFuEnum.CunZhangXinFaMing:
			ShowMask(MaskEnum.Mask_TransParents);
			this.cunZhangXinFaMing.SetActive(true);
			break;
		default:
			break;
		}
	}
	
	public void CloseLiBao(LiBaoZhuFuEnum libao){
		// Every listed value closes all pops, not only the named panel; a value without a case
		// leaves everything as it is.
		switch(libao){
		case LiBaoZhuFuEnum.CunZhangZhuFu:
			CloseAllPop();
			break;
		case LiBaoZhuFuEnum.MYYDaLiBao:
			CloseAllPop();
			break;
		case LiBaoZhuFuEnum.XinShouLiBao:
			CloseAllPop();
			break;
		case LiBaoZhuFuEnum.XYYNewYearClothes:
			CloseAllPop();
			break;
		case LiBaoZhuFuEnum.TeShuYouHuiLiBao:
			CloseAllPop();
			break;
		case LiBaoZhuFuEnum.CunZhangLiWu:
			CloseAllPop();
			break;
		case LiBaoZhuFuEnum.CunZhangXinFaMing:
			CloseAllPop();
			break;
		default:
			break;
		}
	}
}
