// The run's scene, PlayGame: the map, item and skill controllers on GamePlay, the hero with its
// camera point, the camera, the chaser, and the UI Root with the run's panels and pops; and the
// prefabs the run loads: tiles, items, hero models, the boss, panels and the pick-up popup.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Register must run before the PlayGame scene loads: it makes the prefabs Scene reads and then
/// registers Scene.
/// </summary>
public static class PlayGameScene
{
	/// <summary>
	/// These hold prefabs made in Register and read when Scene builds; popup must be set before
	/// Panels, which hands it on through Popups.
	/// </summary>
	static GameObject popup, gamePlayPanel, pausePanel, relivePanel, gameOverPanel, activityFalure, activitySuccess, itemBuy, dailyQuest;

	public static void Register()
	{
		Tiles();
		Items();
		// Eleven outfit prefabs, each named after its id from the path (e.g. 2001) and each given
		// a FlyBone child.
		foreach (int clothesId in new[] { 2001, 2002, 2003, 2011, 2012, 2021, 2031, 2041, 2042, 2051, 2052 })
			Build.Child(Build.Prefab("Hero/" + clothesId, typeof(HeroInfo), typeof(Animator)), "FlyBone").name = "FlyBone";
		// The boss prefab takes the name HTL in place of the 1101 that its path gives.
		Build.Prefab("Boss/1101", typeof(HeroInfo), typeof(Animator), typeof(BossOverAnimation)).name = "HTL";
		// Effects are art, but two would be named as the items they go with.
		Build.Prefab("Effect/GoldCoin").name = "GoldCoinEffect";
		Build.Prefab("Effect/BossLighting").name = "BossLightingEffect";
		// Panels and Scene both pass popup on through Popups, so it must be set before Panels
		// runs.
		popup = Build.Prefab("ShowGetGoldCoin", typeof(ShowGetGoldCoin));
		Panels();
		EngineHost.RegisterScene("PlayGame", Scene);
	}

	/// <summary>Each tile: MapTile, its end 40 along the road and three spawn points, one a lane.</summary>
	static void Tiles()
	{
		foreach (int id in new[] { 1, 2, 11, 12, 13, 21, 31, 41, 51 })
		{
			GameObject tile = Build.Prefab("Map/Tile" + id);
			tile.name = "Tile" + id;
			MapTile map = tile.AddComponent<MapTile>();
			// Tile2 ends 200 along the road; each of the other eight tiles ends 40 along.
			map.endPointCenter.localPosition = new Vector3(0, 0, id == 2 ? 200 : 40);
			map.spawnPoints = new Transform[3];
			for (int i = 0; i < 3; i++)
			{
				map.spawnPoints[i] = Build.Child(tile, "SpawnPoint" + i).transform;
				// Lane offsets are (i - 1) * 1.65: i = 0 gives -1.65, i = 1 gives 0, i = 2 gives
				// 1.65, all 20 along the tile.
				map.spawnPoints[i].localPosition = new Vector3((i - 1) * 1.65f, 0, 20);
			}
			// holes is an empty array, not null.
			map.holes = new BoxCollider[0];
			GameObject door = Build.Child(tile, "TriggerDoorCenter", typeof(BoxCollider), typeof(TriggerDoorCenter));
			door.GetComponent<BoxCollider>().isTrigger = true;
			// The door links back to its own tile's MapTile.
			door.GetComponent<TriggerDoorCenter>().mapTile = map;
		}
		// Resources.Load returns the Tile2 prefab registered in the loop above, so this must come
		// after it.
		GameObject guide = (GameObject)Resources.Load("Map/Tile2");
		foreach (ArrowDirection direction in new[] { ArrowDirection.left, ArrowDirection.right, ArrowDirection.down, ArrowDirection.up })
		{
			// Four trigger children, GuideLeft, GuideRight, GuideDown and GuideUp, each carrying
			// its own direction.
			GameObject arrow = Build.Child(guide, "Guide" + direction, typeof(BoxCollider), typeof(PlayerGuideTrigger));
			arrow.GetComponent<BoxCollider>().isTrigger = true;
			arrow.GetComponent<PlayerGuideTrigger>().direction = direction;
		}
		// What the other tiles carry: a chasm whose ground drops, a bus coming on whose front kills and
		// whose side hurts, a walker with its name.
		Trigger(Build.Child((GameObject)Resources.Load("Map/Tile21"), "TriggerChasm", typeof(BoxCollider), typeof(TriggerChasm)));
		GameObject bus = Build.Child((GameObject)Resources.Load("Map/Tile31"), "Bus", typeof(BusController));
		bus.transform.localPosition = new Vector3(0, 0, 30);
		bus.GetComponent<BusController>().busType = BusType.Dynamic;
		bus.GetComponent<BusController>().busSpeed = 0.1f;
		// Trigger returns the same object, so the chain reaches MyColliderBox to set its kind.
		Trigger(Build.Child(bus, "BusFront", typeof(BoxCollider), typeof(MyColliderBox))).GetComponent<MyColliderBox>().colliderType = ColliderType.Death;
		Trigger(Build.Child(bus, "BusSide", typeof(BoxCollider), typeof(MyColliderBox))).GetComponent<MyColliderBox>().colliderType = ColliderType.HurtWall;
		// The walker stands at x 3.3, two lane widths from the middle and one beyond the outer
		// lane at 1.65.
		Build.Child((GameObject)Resources.Load("Map/Tile41"), "NPC", typeof(NPCController)).transform.localPosition = new Vector3(3.3f, 0, 20);
	}

	/// <summary>The map items by their table name, each with a trigger collider the hero meets.</summary>
	static void Items()
	{
		Item("Item/GoldCoin", typeof(GoldCoinRoot));
		Item("Item/StoneBarrier", typeof(ObstructsRoot));
		Item("Item/BlueBarrier", typeof(ObstructsRoot));
		// Each pickup is told apart by its tag, taken from HeroController's constants.
		Item("Item/MagnetPickup", typeof(ItemRoot)).tag = HeroController.MAGNET;
		Item("Item/ShieldPickup", typeof(ItemRoot)).tag = HeroController.SHIELD;
		Item("Item/WingPickup", typeof(ItemRoot)).tag = HeroController.WING;
		// The bucket is a child of the Item/Bucket prefab, with its own collider and rigidbody.
		GameObject bucket = Build.Child(Item("Item/Bucket", typeof(ObstructsRoot)), "Bucket", typeof(BoxCollider), typeof(Rigidbody), typeof(Bucket));
		// The ItemSpawn and the bucket point at each other, replacing the empty obstructs array
		// that Item set.
		bucket.transform.parent.GetComponent<ItemSpawn>().obstructs = new[] { bucket.GetComponent<Bucket>() };
		bucket.GetComponent<Bucket>().parentObject = bucket.transform.parent.GetComponent<ItemSpawn>();
		Build.Child(Item("Item/Ox", typeof(ObstructsRoot)), "Ox", typeof(CharacterController), typeof(OxController));
		Item("Item/GoldBox", typeof(CollectionItem)).GetComponent<CollectionItem>().collectionItemType = CollectionItemType.GoldBox;
		Item("Item/RedBag", typeof(CollectionItem)).GetComponent<CollectionItem>().collectionItemType = CollectionItemType.RedBag;
		Item("Item/Greeting", typeof(GreetingItem));
		Item("Item/BossLighting", typeof(ObstructsRoot));
		Item("Item/BossThrow", typeof(ObstructsRoot));
		Item("Item/BossPrize", typeof(GoldCoinRoot));
	}

	static GameObject Trigger(GameObject go)
	{
		go.GetComponent<BoxCollider>().isTrigger = true;
		return go;
	}

	static GameObject Item(string path, Type script)
	{
		GameObject item = Build.Prefab(path, typeof(BoxCollider));
		item.GetComponent<BoxCollider>().isTrigger = true;
		// The script given must derive from ItemSpawn, or this cast throws.
		ItemSpawn spawn = (ItemSpawn)item.AddComponent(script);
		// Each item starts with an empty obstructs array; only the bucket fills it.
		spawn.obstructs = new DynamicObstruct[0];
		return item;
	}

	static void Scene()
	{
		GameObject hero = Build.Root("Hero", typeof(CharacterController), typeof(HeroController), typeof(HeroMoveController));
		// The hero is tagged with HeroController.HERO.
		hero.tag = HeroController.HERO;
		HeroController heroController = hero.GetComponent<HeroController>();
		heroController.bossController = Build.Child(hero, "BossController", typeof(BossController)).GetComponent<BossController>();
		// jiasuEffect is an empty array, not null; xichengqiObject must already hold an object.
		heroController.jiasuEffect = new GameObject[0];
		heroController.xichengqiObject.AddComponent<XiChengQi>();
		CameraPoint cameraPoint = Build.Child(hero, "CameraPoint", typeof(CameraPoint)).GetComponent<CameraPoint>();
		cameraPoint.heroNode = hero.transform;

		GameObject camera = Build.Root("Main Camera", typeof(Camera), typeof(SmoothFollow), typeof(CameraController));
		// The MainCamera tag lets Camera.main find this camera.
		camera.tag = "MainCamera";
		camera.GetComponent<CameraController>().cameraPoint = cameraPoint;

		GameObject gamePlay = Build.Root("GamePlay", typeof(GamePlay), typeof(MapController), typeof(ItemController), typeof(SkillController));
		gamePlay.GetComponent<GamePlay>().hero = hero;
		gamePlay.GetComponent<GamePlay>().MainGameraGameObjecet = camera.transform;
		// The map starts with an empty tile list.
		gamePlay.GetComponent<MapController>().tileList = new List<MapTile>();

		GameObject htl = Build.Root("HTLController", typeof(HTLController));

		GameObject ui = Build.Root("UI Root", typeof(GamePlayPanelController), typeof(PopViewGamePlayControl), typeof(GoldBoxController));
		Build.Child(ui, "LoadingData");
		GoldBox(ui.GetComponent<GoldBoxController>().goldBoxGameObject);
		GamePlayPanelController controller = ui.GetComponent<GamePlayPanelController>();
		// The panel prefabs come from the static fields that Panels filled during Register.
		controller.gamePlayPrefab = gamePlayPanel;
		controller.pausePanelPrefab = pausePanel;
		controller.relivePanelPrefab = relivePanel;
		controller.gameOverPanelPrefab = gameOverPanel;
		controller.activityFalurePrefab = activityFalure;
		controller.activitySuccessPrefab = activitySuccess;
		controller.buyItemPanelPrefab = itemBuy;
		Pops(ui);
		GameObject score = Build.Child(ui, "ShowSocreController", typeof(ShowSocreController));
		Popups(score.GetComponent<ShowSocreController>());

		// All five roots were built inactive and are switched on in this order, after every field
		// above is set.
		Build.Activate(hero, camera, gamePlay, htl, ui);
	}

	/// <summary>The panels GamePlayPanelController instantiates.</summary>
	static void Panels()
	{
		GameObject panel = Build.Prefab("Panel/GamePlayPanel", typeof(FlashStarAndWing), typeof(GamePlayPanel));
		GamePlayPanel gamePlay = panel.GetComponent<GamePlayPanel>();
		// Five HP sprites and five KongXinHP sprites, HP0 to HP4 and KongXinHP0 to KongXinHP4.
		gamePlay.heroHPObjects = Sprites(panel, "HP", 5);
		gamePlay.heroKongXinHPObjects = Sprites(panel, "KongXinHP", 5);
		gamePlay.tipsBackGround = Build.Child(panel, "TipsBackGround", typeof(TipsBackGroud)).GetComponent<TipsBackGroud>();
		gamePlay.dialogue = Build.Child(panel, "Dialogue", typeof(Dialogue)).GetComponent<Dialogue>();
		PlayerGuide guide = gamePlay.playerGuide = Build.Child(panel, "PlayerGuide", typeof(PlayerGuide)).GetComponent<PlayerGuide>();
		// Saved hidden: the guide shows an arrow at its trigger, the panel a timer while its item lasts.
		foreach (GameObject go in new[] { guide.arrowMask, guide.leftArrow, guide.rightArrow, guide.upArrow, guide.downArrow, gamePlay.leftItemProgress, gamePlay.rightItemProgress, gamePlay.rightUpItemProgress })
			go.SetActive(false);
		gamePlay.showGetGoinController = Build.Child(panel, "ShowBigGoldCoin", typeof(ShowBigGoldCoinController)).GetComponent<ShowBigGoldCoinController>();
		Popups(gamePlay.showGetGoinController);
		gamePlayPanel = panel;
		pausePanel = Build.Prefab("Panel/PausePanel", typeof(PausePanel));
		relivePanel = Build.Prefab("Panel/RelivePanel", typeof(RelivePanel));
		gameOverPanel = Build.Prefab("Panel/GameOverPanel", typeof(N115_Settlement));
		activityFalure = Build.Prefab("Panel/ActivityFalurePanel", typeof(ActivityFalurePanel));
		activitySuccess = Build.Prefab("Panel/ActivitySuccessPanel", typeof(ActivitySuccessPanel));
		itemBuy = Build.Prefab("Panel/ItemBuyPanel", typeof(ItemPopupPanel));
		dailyQuest = Build.Prefab("Panel/DailyQuestUI", typeof(DailyQuestUI));
		dailyQuest.GetComponent<DailyQuestUI>().prize_Icon = Sprites(dailyQuest, "prize_Icon", 3);
		// Three counts, built the same way as the icons above, matched to them by index.
		dailyQuest.GetComponent<DailyQuestUI>().prize_Count = Enumerable.Range(0, 3).Select(i => Build.Child(dailyQuest, "prize_Count" + i, typeof(UILabel)).GetComponent<UILabel>()).ToArray();
	}

	/// <summary>PopViewGamePlayControl's pops: its blank objects, named and given their scripts, inactive until shown.</summary>
	static void Pops(GameObject ui)
	{
		PopViewGamePlayControl pops = ui.GetComponent<PopViewGamePlayControl>();
		// The duty pop's object is renamed PausePop; its list parent gets a grid and its rows come
		// from the dailyQuest prefab.
		PausePop pause = Pop(pops.everyDayDutyPop, "PausePop", typeof(PausePop)).GetComponent<PausePop>();
		pause.panelParent.gameObject.AddComponent<UIGrid>();
		pause.dailyQuestPrefab = dailyQuest;
		Pop(pops.finishTitlePop, "ShowFinishTitleSuccess", typeof(ShowFinishTitleSuccess));
		Pop(pops.unlockHeroSuccessPop, "ShowUnlockHeroSuccess", typeof(ShowUnlockHeroSuccess));
		Pop(pops.weiChatPrizePop, "WeiChatSharePrize", typeof(WeiChatSharePrize));
		Pop(pops.revivePop, "NewRelivePanel", typeof(NewRelivePanel));
		Pop(pops.failurePop, "ActivityFalurePanel", typeof(ActivityFalurePanel));
		Pop(pops.victoryPop, "ActivitySuccessPanel", typeof(ActivitySuccessPanel));
		Pop(pops.settlementPop, "N115_Settlement", typeof(N115_Settlement));
		Pop(pops.cunZhangZhuFu, "CunZhangZhuFu", typeof(LibaoZhuFu)).GetComponent<LibaoZhuFu>().liBaoZhuFu = LiBaoZhuFuEnum.CunZhangZhuFu;
		Pop(pops.xinShouLiBao, "XinShouLiBao", typeof(LibaoZhuFu)).GetComponent<LibaoZhuFu>().liBaoZhuFu = LiBaoZhuFuEnum.XinShouLiBao;
		Pop(pops.myyDaLiBao, "MYYDaLiBao", typeof(LibaoZhuFu)).GetComponent<LibaoZhuFu>().liBaoZhuFu = LiBaoZhuFuEnum.MYYDaLiBao;
		// A child is made with an empty name and then renamed by Pop.
		pops.playGamePopView = Pop(Build.Child(ui, ""), "PlayGamePopView", typeof(PlayGamePopView)).GetComponent<PlayGamePopView>();
		// These two pops stay hidden but get no script.
		pops.superMaketPop.SetActive(false);
		pops.upgradePop.SetActive(false);
	}

	/// <summary>The gold boxes of the run, opened after it before the settlement.</summary>
	static void GoldBox(GameObject go)
	{
		// It is hidden before its scripts are added; unlike the menu's GoldBox, no scene kind is
		// set here.
		go.SetActive(false);
		GoldBoxPanel panel = go.AddComponent<GoldBoxPanel>();
		panel.goldBoxGameObject.AddComponent<GoldBoxOpen>();
		panel.prizeListGameObjcet.AddComponent<GoldBoxPrizeList>();
	}

	static GameObject Pop(GameObject go, string name, Type script)
	{
		go.name = name;
		go.AddComponent(script);
		// Every pop made here starts hidden; the caller gets the same object back.
		go.SetActive(false);
		return go;
	}

	/// <summary>The pick-up popup prefab and the points its flight passes.</summary>
	static void Popups(ShowBigGoldCoinController controller)
	{
		controller.showGetColdCoinPrefab = popup;
		// One child point each, both at the controller's local origin, since Build.Child keeps
		// local placement.
		controller.beizerP2 = new[] { Build.Child(controller.gameObject, "BezierP2").transform };
		controller.beizerP3 = new[] { Build.Child(controller.gameObject, "BezierP3").transform };
	}

	static UISprite[] Sprites(GameObject parent, string name, int count)
	{
		UISprite[] sprites = new UISprite[count];
		for (int i = 0; i < count; i++)
			sprites[i] = Build.Child(parent, name + i, typeof(UISprite)).GetComponent<UISprite>();
		return sprites;
	}
}
