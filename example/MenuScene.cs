// The Menu scene: under "UI Root" the main menu (MainMenuPanel with its hero carousel, HeroSelect,
// the clothes panel, the guide), PanelController with its popup prefabs and PopViewCloseControl
// with its pop objects; and the menu's prefabs that carry game scripts (shop, recharge, quests,
// achievements, sign-in, gold box, greetings, collections, clothes).
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the Menu scene and its prefabs in code; Register only hands Scene to the engine, so
/// nothing here is built until the Menu scene loads.
/// </summary>
public static class MenuScene
{
	public static void Register()
	{
		// The heroes' outfits (Hero/<clothesId>) are registered with the run's scene (PlayGameScene).
		EngineHost.RegisterScene("Menu", Scene);
	}

	/// <summary>
	/// Makes a child named name under parent, carrying only T, and returns that component, so a
	/// field can be set from the call at once.
	/// </summary>
	static T Add<T>(GameObject parent, string name) where T : Component
	{
		// Build.Child adds T, so GetComponent<T> finds the one just added.
		return Build.Child(parent, name, typeof(T)).GetComponent<T>();
	}

	/// <summary>A button that is a sprite, in place of the blank one.</summary>
	static Transform Sprite(Transform blank)
	{
		// The same transform is returned, so a caller can wrap a field and assign it back in one
		// line.
		blank.gameObject.AddComponent<UISprite>();
		return blank;
	}

	/// <summary>A list's parent: its grid lays the rows out.</summary>
	static Transform Grid(Transform blank)
	{
		// The blank keeps its place; only a UIGrid is added, and the same transform is returned.
		blank.gameObject.AddComponent<UIGrid>();
		return blank;
	}

	static UISprite[] Sprites(GameObject parent, string name, int n)
	{
		// Children are named from 0 up, so Sprites(row, "prize_Icon", 3) gives prize_Icon0,
		// prize_Icon1 and prize_Icon2 in that order in the array.
		return Enumerable.Range(0, n).Select(i => Add<UISprite>(parent, name + i)).ToArray();
	}

	static UILabel[] Labels(GameObject parent, string name, int n)
	{
		// Same naming as Sprites: Labels(go, "unlockDesc", 3) gives unlockDesc0 to unlockDesc2.
		return Enumerable.Range(0, n).Select(i => Add<UILabel>(parent, name + i)).ToArray();
	}

	static void Scene()
	{
		// The root stays inactive until Build.Activate at the end, so no script below wakes before
		// all its fields are set.
		GameObject root = Build.Root(NotifyUtil.UI_ROOT);

		GameObject menu = Build.Child(root, "MainMenuPanel");
		MainMenuGuide guide = Add<MainMenuGuide>(root, "MainMenuGuide");
		MainMenuPanel main = menu.AddComponent<MainMenuPanel>();
		main.mainMenuGuide = guide;
		// The role rows use picGrid itself as their parent, so main.picGrid has to hold an object
		// before this line runs.
		main.selectRoleParent = main.picGrid;
		// The SelectRole prefab gets a lock and an icon sprite as named children, which each row
		// copied from it carries.
		main.selectRolePrefab = Build.Prefab("Menu/SelectRole");
		Build.Child(main.selectRolePrefab, "lock", typeof(UISprite));
		Build.Child(main.selectRolePrefab, "icon", typeof(UISprite));

		Add<HeroSelect>(root, "HeroSelect");
		Clothes(Build.Child(root, "ChangeClothesPanel"));

		// Every popup prefab below is registered under its Menu/ path and stored in a
		// PanelController field; some are given scripts and children by the helpers further down.
		PanelController panels = Add<PanelController>(root, "PanelController");
		panels.activityMenuPanelPrefab = Activities(Build.Prefab("Menu/ActivityPopupPanel"));
		panels.awardMenuPanelPrefab = Awards(Build.Prefab("Menu/AwardPopupPanel"));
		panels.bargainGiftMenuPanelPrefab = Build.Prefab("Menu/BargainGiftPanel");
		panels.challengePanelPrefab = Challenges(Build.Prefab("Menu/ChallengesPanel"));
		panels.dutyMenuPanelPrefab = Build.Prefab("Menu/DutyPanel");
		panels.helpAndNoticePanelPrefab = Build.Prefab("Menu/HelpAndNoticePanel");
		panels.luckDrawMenuPanelPrefab = GoldBox(Build.Prefab("Menu/LuckDrawPanel"), OpenGoldBoxSence.LuckDraw).gameObject;
		panels.musicMenuPanelPrefab = Build.Prefab("Menu/MusicPopupPanel", typeof(MusicPopupPanel));
		panels.noticeMenuPanelPrefab = Build.Prefab("Menu/NoticePopupPanel", typeof(NoticePopupPanel));
		panels.playerInfoPanelPrefab = PlayerInfo(Build.Prefab("Menu/PlayerInfoPanel"));
		panels.rankListPanelPrefab = Build.Prefab("Menu/RankListPanel");
		panels.rechargeMenuPanelPrefab = Recharge(Build.Prefab("Menu/RechargePanel"));
		panels.toolsMenuPanelPrefab = Tools(Build.Prefab("Menu/ItemPopupPanel"));
		panels.upgradeMenuPanelPrefab = Upgrade(Build.Prefab("Menu/UpgradePanel"));
		// The popup prefabs are saved hidden: the controllers show a copy when it is asked for.
		foreach (FieldInfo f in typeof(PanelController).GetFields().Where(f => f.Name.EndsWith("Prefab")))
			((GameObject)f.GetValue(panels)).SetActive(false);

		PopViewCloseControl pops = root.AddComponent<PopViewCloseControl>();
		// Saved hidden in the scene: every pop, mask, close button and red point.
		foreach (FieldInfo f in typeof(PopViewCloseControl).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			if (f.Name != "clickStart" && f.Name != "settingButton") ((GameObject)f.GetValue(pops)).SetActive(false);
		// The menu's red points, quit panel, start lock, guide backdrop and the three guide steps
		// also start hidden, so each of these objects must exist before this line.
		foreach (GameObject go in new[] { main.luckDrawRedPoint, main.everydayDutyRedPoint, main.redBageRedPoint,
			main.alertNameRedPoint, main.quitPanel, main.unClockorStart, main.guideBlackBackSprite,
			guide.startGameGuide, guide.activityGuide, guide.luckDrawGuide })
			go.SetActive(false);
		// shopTabs follows the order of the tab names: 0 is the luck-draw page, 1 the shop page, 2
		// the recharge page.
		ButtonSelect shop = Tabs(pops.superMaket, out GameObject[] shopTabs, "luckDrawTab", "shopTab", "rechargeTab");
		main.superMaketButtonSelect = shop;
		// One GoldBoxPanel is shared: the pop control and the shop's ButtonSelect both hold the
		// same instance.
		pops.goldBoxPanel = shop.goldBoxPanel = GoldBox(Build.Child(shopTabs[0], "LuckDrawPanel"), OpenGoldBoxSence.LuckDraw);
		ItemBuyPanel itemBuy = Add<ItemBuyPanel>(shopTabs[1], "ItemBuyPanel");
		itemBuy.itemPrefab = ItemRow();
		Recharge(Build.Child(shopTabs[2], "RechargePanel"));

		ButtonSelect duty = Tabs(pops.challenge, out GameObject[] dutyTabs, "dailyQuestTab", "achieveTab", "titlesTab");
		main.challengeButtonSelect = duty;
		// DailyQuests returns the free gold box panel it built, and that one instance goes to both
		// the pop control and the duty tabs.
		pops.goldBoxPanelEveryDuty = duty.goldBoxPanel = DailyQuests(Build.Child(dutyTabs[0], "DailyQuestPanel"));
		AchieveList(Build.Child(dutyTabs[1], "AchieveListPanel"));
		Titles(Build.Child(dutyTabs[2], "TitlesPanel"));

		main.rankAndRedenvelopesButtonSelect = Tabs(pops.rankAndRedenvelops, out GameObject[] rankTabs, "rankTab", "redBagTab", "greetingTab");
		Collections(Build.Child(rankTabs[1], "CollectionPanel"));
		Greetings(Build.Child(rankTabs[2], "GreetingPanel"));

		// Settings has a single sound tab, and its page is not needed, so it is discarded.
		pops.settingButtonSelect = Tabs(pops.setting, out _, "soundTab");
		Upgrade(pops.update);
		SignIn(pops.signPop);
		PlayerInfo(pops.playerInfo);
		pops.activityLevel.AddComponent<ActivityLevel>();
		pops.showHeroUnlockSuccess.AddComponent<ShowUnlockHeroSuccess>();
		pops.showFinishTitleSuccess.AddComponent<ShowFinishTitleSuccess>();
		pops.weiChatSharePop.AddComponent<WeiChatSharePrize>();
		GiftBag(pops.cunZhangZhuFu, LiBaoZhuFuEnum.CunZhangZhuFu);
		GiftBag(pops.myyDaLiBao, LiBaoZhuFuEnum.MYYDaLiBao);
		GiftBag(pops.xinShouDaLiBao, LiBaoZhuFuEnum.XinShouLiBao);
		GiftBag(pops.yyClothesLiBao, LiBaoZhuFuEnum.XYYNewYearClothes);
		GiftBag(pops.teShuYouHuiLiBao, LiBaoZhuFuEnum.TeShuYouHuiLiBao);
		GiftBag(pops.cunZhangXinFaMing, LiBaoZhuFuEnum.CunZhangXinFaMing);
		GiftBag(pops.cunZhangLiWu, LiBaoZhuFuEnum.CunZhangLiWu);

		// Waking happens only here, after every field above is set.
		Build.Activate(root);
	}

	/// <summary>A tab bar: each tab button (a sprite) holds its page as its child, hidden until chosen.</summary>
	static ButtonSelect Tabs(GameObject pop, out GameObject[] pages, params string[] tabs)
	{
		// Each tab is a sprite button named as given, and its page is a child named with Page
		// added, e.g. shopTab and shopTabPage.
		ButtonSelect select = pop.AddComponent<ButtonSelect>();
		pages = tabs.Select(t => Build.Child(Build.Child(pop, t, typeof(UISprite)), t + "Page")).ToArray();
		// btnList holds the buttons, not the pages, found as each page's parent, in tab order.
		select.btnList = pages.Select(p => p.transform.parent.gameObject).ToList();
		foreach (GameObject page in pages) page.SetActive(false);
		return select;
	}

	static void Clothes(GameObject go)
	{
		ChangeClothesPanel panel = go.AddComponent<ChangeClothesPanel>();
		panel.heroUnlockDescLabelList = Labels(go, "unlockDesc", 3);
		// Five icon slots 100 apart along x: 0, 100, 200, 300 and 400.
		panel.iconLocalPosition = Enumerable.Range(0, 5).Select(i => new Vector3(i * 100, 0, 0)).ToArray();
		panel.levelStar = Enumerable.Range(0, 10).Select(i => Build.Child(go, "star" + i)).ToList();
		panel.showUnlockUIList = Enumerable.Range(0, 2).Select(i => Add<ShowUnlockClothesUI>(go, "unlockItem" + i)).ToList();
		panel.clothesPrefab = Build.Prefab("Menu/ClothesIcon", typeof(UISprite), typeof(ClothesIconUI));
		panel.moRenPrefab = Build.Prefab("Menu/MoRenClothesIcon");
	}

	/// <summary>The upgrade screen: the hero card with a star a level, and a row a skill with its button.</summary>
	static GameObject Upgrade(GameObject go)
	{
		UpgradePanel panel = go.AddComponent<UpgradePanel>();
		// Ten star sprites, star0 to star9, are made under the card, so panel.heroCard must
		// already hold an object.
		panel.heroCard.AddComponent<ShowUpgradeAndUnlock>().starSprites = Sprites(panel.heroCard, "star", 10);
		// The four skill arrays line up by index: label 2 in each array and skillButton2 all
		// belong to the third skill.
		panel.skillNameLabels = Labels(go, "skillName", 4);
		panel.skillLvLabels = Labels(go, "skillLv", 4);
		panel.skillPriceLabels = Labels(go, "skillPrice", 4);
		panel.skillButtons = Enumerable.Range(0, 4).Select(i => Build.Child(go, "skillButton" + i)).ToArray();
		return go;
	}

	static GameObject Tools(GameObject go)
	{
		ItemPopupPanel panel = go.AddComponent<ItemPopupPanel>();
		panel.panelParent = Grid(panel.panelParent);
		panel.toolsPrefab = ItemRow();
		return go;
	}

	static GameObject ItemRow()
	{
		return Build.Prefab("Menu/Item", typeof(Item));
	}

	static GameObject Recharge(GameObject go)
	{
		RechargePanel panel = go.AddComponent<RechargePanel>();
		panel.rechargePrefab = Build.Prefab("Menu/RechargeUI", typeof(RechargeUI));
		// Only the gift bag inside the recharge panel is set to show in the item list; the pops
		// built in Scene keep the value LibaoZhuFu starts with.
		GiftBag(panel.teShuYouHuiLiBao, LiBaoZhuFuEnum.TeShuYouHuiLiBao).whereDisplayLiBao = WhereDisplayLiBao.DisplayInItemList;
		return go;
	}

	static GameObject Awards(GameObject go)
	{
		// Both scripts sit on one object; the controller holds the three sub-panel prefabs and the
		// panel holds the three buttons that lead to them.
		AwardPopupPanelController awards = go.AddComponent<AwardPopupPanelController>();
		AwardPopupPanel panel = go.AddComponent<AwardPopupPanel>();
		panel.ranklistButton = Sprite(panel.ranklistButton);
		panel.achieveButton = Sprite(panel.achieveButton);
		panel.playerStausButton = Sprite(panel.playerStausButton);
		awards.achievePanelPrefab = AchieveList(Build.Prefab("Menu/AchieveListPanel"));
		awards.rankingListPanelPrefab = Build.Prefab("Menu/RankingListPanel");
		awards.playerStauePanelPrefab = PlayerInfo(Build.Prefab("Menu/PlayerStauePanel"));
		// The achievement prefab is hidden here because the PanelController loop in Scene hides
		// only PanelController's own fields.
		awards.achievePanelPrefab.SetActive(false);
		return go;
	}

	static GameObject AchieveList(GameObject go)
	{
		AchieveListPanel panel = go.AddComponent<AchieveListPanel>();
		panel.panelParent = Grid(panel.panelParent);
		panel.achievePrefab = Build.Prefab("Menu/Achieve", typeof(Achieve));
		return go;
	}

	/// <summary>The titles page and its row; a row's select button and mark are inside what it shows for an earned title, its jump button and prize inside what it shows for the others.</summary>
	static void Titles(GameObject go)
	{
		GetTitlesPanel panel = go.AddComponent<GetTitlesPanel>();
		panel.panelParent = Grid(panel.panelParent);
		GameObject row = Build.Prefab("Menu/GetTitles");
		GetTitlesUI ui = row.AddComponent<GetTitlesUI>();
		// SetParent with false keeps each local offset; the select button and mark move under the
		// select object, so hiding that object hides both.
		foreach (Transform t in new[] { ui.titleSelectButton, ui.titleSelectSprite.transform })
			t.SetParent(ui.titleSelectGameObject.transform, false);
		// The jump button, its icon and its number move under the jump object in the same way.
		foreach (Transform t in new[] { ui.titleJumpButton, ui.titleJump_icon.transform, ui.titleJump_Num.transform })
			t.SetParent(ui.titleJumpGameObject.transform, false);
		panel.titlesPrefab = row;
	}

	/// <summary>The player's info: its panel lists the earned titles.</summary>
	static GameObject PlayerInfo(GameObject go)
	{
		PlayerInfoPanel panel = go.AddComponent<PlayerInfoPanel>();
		panel.panelParent = Grid(panel.panelParent);
		panel.titlesPrefab = Build.Prefab("Menu/TitlesPrefab", typeof(TitlesPrefabUI));
		return go;
	}

	static GameObject Challenges(GameObject go)
	{
		ChallengesPanel panel = go.AddComponent<ChallengesPanel>();
		panel.dailyQuestButton = Sprite(panel.dailyQuestButton);
		panel.greetingsCollectionButton = Sprite(panel.greetingsCollectionButton);
		panel.getTilesButton = Sprite(panel.getTilesButton);
		panel.redBagsButton = Sprite(panel.redBagsButton);
		DailyQuests(panel.dailyQuestGameObject);
		Greetings(panel.greetingsCollectionGameObject);
		Titles(panel.getTilesGameObject);
		Collections(panel.redBagsGameObject);
		return go;
	}

	/// <summary>The daily quests and their gold box (a free one, opened when all three are done).</summary>
	static GoldBoxPanel DailyQuests(GameObject go)
	{
		DailyQuestPanel panel = go.AddComponent<DailyQuestPanel>();
		panel.panelParent = Grid(panel.panelParent);
		GameObject row = Build.Prefab("Menu/DailyQuest");
		DailyQuestUI ui = row.AddComponent<DailyQuestUI>();
		// Three prize slots a row, matched by index between icons and counts.
		ui.prize_Icon = Sprites(row, "prize_Icon", 3);
		ui.prize_Count = Labels(row, "prize_Count", 3);
		// The prize button shows while the prize waits to be taken.
		UnityEngine.Object.DestroyImmediate(ui.prize_Button.gameObject);
		// The new button sits under prize_GameObjcet, so it shows and hides with that object.
		ui.prize_Button = Build.Child(ui.prize_GameObjcet, "prize_Button").transform;
		panel.dailyQuestPrefab = row;
		DailyQuestGoldBox box = go.AddComponent<DailyQuestGoldBox>();
		box.goldBoxTransform = Sprite(box.goldBoxTransform);
		// Both the quest box and the panel built by GoldBox are marked as being outside the run.
		box.isInGamePlaySence = false;
		// The panel is stored in the box and also returned, so Scene can share the same instance.
		return box.myGoldBoxPanel = GoldBox(box.glodBoxGameObjce, OpenGoldBoxSence.Free);
	}

	static GoldBoxPanel GoldBox(GameObject go, OpenGoldBoxSence sence)
	{
		// The scene kind picks the box's mode: LuckDraw for the shop and popup, Free for the
		// daily-quest box.
		GoldBoxPanel panel = go.AddComponent<GoldBoxPanel>();
		panel.openGoldBoxSence = sence;
		panel.isInGamePlaySence = false;
		// goldBoxGameObject and prizeListGameObjcet must already hold objects, as the scripts are
		// added to them.
		panel.goldBoxGameObject.AddComponent<GoldBoxOpen>();
		panel.prizeListGameObjcet.AddComponent<GoldBoxPrizeList>();
		return panel;
	}

	static void Greetings(GameObject go)
	{
		GreetingPanel panel = go.AddComponent<GreetingPanel>();
		panel.panelParent = Grid(panel.panelParent);
		panel.prefab = Build.Prefab("Menu/Greeting", typeof(GreetingUI));
		panel.prize_Icon = Sprites(go, "prize_Icon", 4);
		panel.prize_Num = Labels(go, "prize_Num", 4);
	}

	static void Collections(GameObject go)
	{
		CollectionPanel panel = go.AddComponent<CollectionPanel>();
		panel.panelParent = Grid(panel.panelParent);
		GameObject row = Build.Prefab("Menu/Collection");
		CollectionUI ui = row.AddComponent<CollectionUI>();
		ui.prize_Icon = Sprites(row, "prize_Icon", 4);
		ui.prize_Count = Labels(row, "prize_Count", 4);
		panel.prefab = row;
	}

	static void SignIn(GameObject go)
	{
		SignPop pop = go.AddComponent<SignPop>();
		pop.prefab = Build.Prefab("Menu/SignList", typeof(SignList));
		// Seven sign-in slots 120 apart along x, from 0 to 720.
		pop.myLoactionPositions = Enumerable.Range(0, 7).Select(i => new Vector3(i * 120, 0, 0)).ToArray();
	}

	static GameObject Activities(GameObject go)
	{
		ActivityPopupPanel panel = go.AddComponent<ActivityPopupPanel>();
		panel.activityParent = Grid(panel.activityParent);
		GameObject row = Build.Prefab("Menu/Activity");
		Activity activity = row.AddComponent<Activity>();
		activity.awardIconSprite = Sprites(row, "awardIcon", 3);
		activity.awradNumLabel = Labels(row, "awardNum", 3);
		panel.activityPrefab = row;
		return go;
	}

	/// <summary>
	/// The returned component lets a caller set more fields, as Recharge does with
	/// whereDisplayLiBao.
	/// </summary>
	static LibaoZhuFu GiftBag(GameObject go, LiBaoZhuFuEnum kind)
	{
		LibaoZhuFu bag = go.AddComponent<LibaoZhuFu>();
		bag.liBaoZhuFu = kind;
		return bag;
	}
}
