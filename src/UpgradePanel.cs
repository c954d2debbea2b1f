using UnityEngine;

/// <summary>
/// The upgrade screen of the menu, in the UpgradeMenuPanel popup and the Update pop: the hero's
/// card and level, and its four skills with their levels and the prices of their next levels. A
/// skill's next level is bought with gold; the hero's full level is bought by SMS.
/// </summary>
public class UpgradePanel : GameBasePanel {

	public Transform closeMenu;

	/// <summary>
	/// The hero card (ShowUpgradeAndUnlock): name, special skill, level stars, unlock price.
	/// </summary>
	public GameObject heroCard;

	public UILabel heroLevelLabel;

	/// <summary>
	/// One entry a skill, in the order of skillTypes.
	/// </summary>
	public UILabel[] skillNameLabels;
	public UILabel[] skillLvLabels;
	public UILabel[] skillPriceLabels;
	public GameObject[] skillButtons;

	public GameObject fullLvButton;

	private SkillPriceType[] skillTypes = { SkillPriceType.Shield, SkillPriceType.Menget, SkillPriceType.WuDiChongCi, SkillPriceType.ScoreAddition };

	private int heroId;

	private SkillPriceType nowSkillType;

	void Start () {
		UIEventListener.Get(closeMenu.gameObject).onClick += ClosePopupHandler;
		UIEventListener.Get(fullLvButton).onClick += FullLvHandler;
		foreach (GameObject button in skillButtons) {
			UIEventListener.Get(button).onClick += SkillLvUpHandler;
		}
	}

	/// <summary>
	/// The Update pop is shown without a notification, so the panel shows the selected hero
	/// whenever it appears.
	/// </summary>
	void OnEnable () {
		heroId = PlayerSession.getInstance().selectHeroId;
		ShowHeroInfo();
	}

	public void ShowThisPanel(UpgradeUIEnum type) {
		heroId = PlayerSession.getInstance().selectHeroId;
		ShowHeroInfo();
	}

	/// <summary>
	/// A hero id as text shows that hero; an UpgradeUIEnum (from FullLvUp) shows the hero again.
	/// </summary>
	public void OnShowHeroLevelInfo(object info) {
		if (info is string) {
			heroId = int.Parse((string)info);
		}
		ShowHeroInfo();
	}

	public void OnUnlockOrLevelUp(string id) {
		heroId = int.Parse(id);
		ShowHeroInfo();
	}

	private void ShowHeroInfo() {
		HeroModel pModel = PlayerSession.getInstance().GetHeroModelById(heroId);
		MainMenuPanel.main.SetHeroInfoUI(heroCard, ConfigContext.GetInstance().GetHeroByID(heroId), pModel);
		heroLevelLabel.text = pModel.Level.ToString();
		for (int i = 0; i < skillTypes.Length; i++) {
			SkillLvUpPriceModel priceModel = ConfigContext.GetInstance().GetSkillLvUpPriceById((int)skillTypes[i]);
			int lv = pModel.getSkillLvBySkillType(skillTypes[i]);
			skillNameLabels[i].text = priceModel.getSkillName();
			skillLvLabels[i].text = lv.ToString();
			skillPriceLabels[i].text = lv < PlayerSession.getInstance().SkillFullLv ? priceModel.GetPriceByLv(lv + 1).ToString() : "满级";
		}
	}

	private void SkillLvUpHandler(GameObject go) {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		nowSkillType = skillTypes[System.Array.IndexOf(skillButtons, go)];
		DoSkillLvUp();
	}

	/// <summary>
	/// Handed to Buy, so a purchase waiting on a recharge runs again after it.
	/// </summary>
	private void DoSkillLvUp() {
		int lv = PlayerSession.getInstance().GetHeroModelById(heroId).getSkillLvBySkillType(nowSkillType);
		if (lv >= PlayerSession.getInstance().SkillFullLv) {
			AlertTextModel fullAlert = ConfigContext.GetInstance().GetAlertTextById(12006);
			Alert.ShowSingle(fullAlert.getText(), fullAlert.getTime());
			return;
		}
		int goldId = PlayerSession.getInstance().GoldCoinItemId;
		int price = ConfigContext.GetInstance().GetSkillLvUpPriceById((int)nowSkillType).GetPriceByLv(lv + 1);
		if (BuyAndRechargeUtil.Buy(goldId, price, DoSkillLvUp)) {
			PlayerSession.getInstance().SaveHeroSkillLv(heroId, nowSkillType, lv + 1);
			DataEyeEvent.GetInstance().VirtualMonetaryProduceStatistics(VirtualGoodsSourceStatisticalTypeEnum.Consume, VirtualMoneyReason.SkillUpgrade, (VirtualMoneyEnum)goldId, price, PlayerSession.getInstance().GetItemModelById(goldId).getCount());
			AlertTextModel am = ConfigContext.GetInstance().GetAlertTextById(12003);
			Alert.ShowSingle(am.getText(), am.getTime());
			ShowHeroInfo();
		}
	}

	private void FullLvHandler(GameObject go) {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		BuyAndRechargeUtil.FullLvUp(ShowHeroInfo);
	}

	private void ClosePopupHandler(GameObject go) {
		MusicManager.GetInstance().PlayUIAudio((int)AudioTypeEnum.UIBotton);
		PanelController.getInstance().HidePopup(PanelController.UIPanelEnum.UpgradeMenuPanel);
		PanelController.getInstance().HideBlackBackGround();
	}
}
