/*
 * A lazily created singleton that holds the counters of the current run beside the player's saved
 * state. Saved reads go through Model, which, for each "kind.id", makes one MemberwiseClone of the
 * config row, fills it from PlayerPrefs and caches it. Save methods write the same value into that
 * cached object and into PlayerPrefs, so the two stay equal. The run totals only grow through
 * add-style setters until ResetDataInStarNewGame zeroes them. ResetSessionData moves the coins not
 * yet banked into the gold item.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// The player's session: the live values of the run, the run scene's controllers, and the saved
/// player state. Saved state is kept in PlayerPrefs: "info.Field" for PlayerInfo, "item.id",
/// "hero.id.lv|hp|unlock|clothes|skillType", "clothes.id", "achieve.id.finish|get", "achieveType.type",
/// "activity.id", "sign.id.in|buqian", "collection.id.progress|get", "greetingType", "dailyQuest",
/// "firstFive". A getter returns the player's copy of the config row with the saved values, the
/// same object on every call, so a later save shows in copies the callers hold.
/// </summary>
public class PlayerSession {
	private static PlayerSession instance = null;

	/// <summary>
	/// The first call builds the session, which reads PlayerInfo and every collection from
	/// PlayerPrefs and ConfigContext; each later call returns that same object.
	/// </summary>
	public static PlayerSession getInstance() {
		if (instance == null) {
			instance = new PlayerSession();
		}
		return instance;
	}

	private PlayerSession() {
		// Counts collections whose progress has reached their total but whose prize is still
		// untaken; SaveCollectionProgress raises it when one fills. The field initializers,
		// including models and PlayerInfo, run before this body, so the cache already exists here.
		TipRedBagTimes = GetCollectionList().FindAll(c => c.IsFinish == 1 && c.IsGetPrize == 0).Count;
	}

	/// <summary>
	/// Built with the session; its constructor loads every field from PlayerPrefs and may save a
	/// random name.
	/// </summary>
	public PlayerInfoModel PlayerInfo = new PlayerInfoModel();

	/// <summary>
	/// Config ids of item rows; GoldCoinItemId is the item that run coins and server gold are
	/// written into.
	/// </summary>
	public int GoldCoinItemId = 3010;
	public int DiamondItemId = 3011;
	public int WingtItemId = 3001;
	public int MengetItemId = 3002;
	public int ShieldItemId = 3003;
	public int DoubleGoldCoinItemId = 3012;
	// Highest hero level (HeroLv_Config) and skill level (SkillRate_Config).
	public int FullLv = 10;
	public int SkillFullLv = 5;
	// Free lucky draws a day.
	public int TipLuckDrawTimes = 1;
	public int SDKID = 0;
	public int MasterNowId = 0;

	// Handed over by the run scene.
	public HeroController heroController;
	public HeroMoveController heroMoveController;
	public MapController mapController;
	public ItemController itemController;
	public SkillController skillController;
	public GoldBoxController goldBoxController;
	public ShowSocreController ShowSocreController;
	public GameSceneTime gameSceneTime = GameSceneTime.Day;

	// Live values of the session and the run.
	public int selectHeroId = MyParameter.xyyHeroId;
	public int CurrentHeroIndex = 0;
	public int xyyIndex = 0;
	public int NowActivityId = 0;
	public int PlayGameTimes = 0;
	public int MapTileCount = 0;
	public int PlayDistance = 0;
	/// <summary>
	/// Starts at GameConfig.FIVE_HUNDRED and is put back to it by ResetDataInStarNewGame.
	/// </summary>
	public int ShowDistance = GameConfig.FIVE_HUNDRED;
	public int DistanceAchieveIndex = 0;
	public int GoldAchieveIndex = 0;
	public int GoldCoinStep = 1;
	public int PlayActivityGoldCoins = 0;
	public int CompleteValue = 0;
	public float RemainTime = 0;
	public int IsReviveTimes = 0;
	public int IsDuanDaiBuyItem = 0;
	public int IsUnClockGuide = 0;
	public int TipEverydayDutyTimes = 0;
	/// <summary>
	/// Set by the constructor and raised by SaveCollectionProgress; nothing here lowers it.
	/// </summary>
	public int TipRedBagTimes = 0;
	public bool IsShowUIPanel = false;
	public bool IsCanUseItem = true;
	public bool IsGuide = false;
	public bool IsGuideThrough = false;
	public bool IsStartBossWar = false;
	public bool IsFinishActivity = false;
	public bool IsGetWing = false;
	public bool IsGetMagent = false;
	public bool IsGetShield = false;
	public bool ShieldDisappeared = false;
	public bool IsTile11 = false;
	public bool isBuyItem = false;
	public bool IsShowPause = false;
	public bool IsViewSuperMaketOnPausePop = false;
	public bool IsFromGamePlayToMainMenu = false;
	public bool IsShowMask = false;
	public bool IsStartGameClickPop = false;
	public bool IsNowChangeClothes = false;
	public bool IsHaveNotice = true;
	public bool ShowStartGameSetting = true;
	public bool isShowCunZhangZhuFu = true;
	public bool isShowZhiZuDaoJuLiBao = true;
	public bool isCanShareNow = true;
	public bool isCanLogOut = false;
	public bool isGM = false;

	private int playScore = 0;
	private int playGoldCoins = 0;
	// Coins of this run already added to the player's gold.
	private int savedGoldCoins = 0;
	private int redBagCount = 0;
	private int goldBoxCount = 0;
	private List<AchieveModel> newFinishAchieves = new List<AchieveModel>();

	public int GetPlayScore() {
		return playScore;
	}

	/// <summary>
	/// Adds rather than assigns: setPlayScore(10) twice leaves 20. setGoldCoins and SetGoldBoxCount
	/// work the same way.
	/// </summary>
	public void setPlayScore(int add) {
		playScore += add;
	}

	public int GetPlayGoldCoins() {
		return playGoldCoins;
	}

	public void setGoldCoins(int add) {
		playGoldCoins += add;
	}

	public int GetRedBagCount() {
		return redBagCount;
	}

	public int GetGoldBoxCount() {
		return goldBoxCount;
	}

	public void SetGoldBoxCount(int add) {
		goldBoxCount += add;
	}

	/// <summary>
	/// A new run: its counts and flags start over, outside any activity.
	/// </summary>
	public void ResetDataInStarNewGame() {
		// savedGoldCoins is zeroed with playGoldCoins, so the next ResetSessionData banks only
		// this run's coins. The controllers, selectHeroId, PlayGameTimes, TipRedBagTimes and the
		// queue of new achievements are left as they are.
		playScore = playGoldCoins = savedGoldCoins = redBagCount = goldBoxCount = 0;
		NowActivityId = MapTileCount = PlayDistance = DistanceAchieveIndex = GoldAchieveIndex = 0;
		PlayActivityGoldCoins = CompleteValue = IsReviveTimes = IsDuanDaiBuyItem = 0;
		RemainTime = 0;
		GoldCoinStep = 1;
		ShowDistance = GameConfig.FIVE_HUNDRED;
		IsGuide = IsGuideThrough = IsStartBossWar = IsFinishActivity = false;
		IsGetWing = IsGetMagent = IsGetShield = ShieldDisappeared = false;
		IsTile11 = isBuyItem = IsShowPause = IsViewSuperMaketOnPausePop = false;
	}

	/// <summary>
	/// The run ends: its coins not yet added go to the player's gold. The counts stay for the
	/// settlement, so calling this again adds nothing.
	/// </summary>
	public void ResetSessionData() {
		// Banks only the difference. With 120 coins picked up and none saved, 120 is added and
		// savedGoldCoins becomes 120. A repeat call adds 0. If 30 more coins come before the next
		// call, that call adds 30.
		SaveItemCount(GoldCoinItemId, playGoldCoins - savedGoldCoins);
		savedGoldCoins = playGoldCoins;
	}

	// Data of the player known to the game server, set by LoginProxy at login.
	public string netWorkPlayerName;
	public int netWorkGoldCount;
	public int netWorkDiamondCount;
	public int netWorkMaxCount;

	/// <summary>
	/// The server's data replaces the local: name, gold, diamonds and top score. That player is no
	/// new player, so the starting gold is not granted again.
	/// </summary>
	public void SyncNetWorkData() {
		PlayerInfo.Save("PlayerName", netWorkPlayerName);
		PlayerInfo.Save("MaxCount", netWorkMaxCount);
		PlayerInfo.Save("IsFirstInitGame", 0);
		// Adds the gap between the server and local counts, so the item ends at the server's
		// value: local 500 and server 800 adds 300, while local 900 adds -100.
		SaveItemCount(GoldCoinItemId, netWorkGoldCount - GetItemModelById(GoldCoinItemId).getCount());
		SaveItemCount(DiamondItemId, netWorkDiamondCount - GetItemModelById(DiamondItemId).getCount());
	}

	#region saved state
	/// <summary>
	/// Cache keyed as "kind.id", e.g. "item.3010", so the kinds never collide. Entries are never
	/// removed, so one object per key lives for the session.
	/// </summary>
	private Dictionary<string, object> models = new Dictionary<string, object>();
	/// <summary>
	/// MemberwiseClone makes a shallow copy, so any reference-typed field of a copy, such as a
	/// list, is the same object as in the config row.
	/// </summary>
	private static readonly MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

	private static string Key(params object[] parts) {
		// Key("hero", 5, "lv") gives "hero.5.lv". Callers cast enums to int first, so the key
		// holds the enum's number, not its name.
		return string.Join(".", parts);
	}

	private static int Load(int defaultValue, params object[] key) {
		// Returns defaultValue when the key was never saved.
		return PlayerPrefs.GetInt(Key(key), defaultValue);
	}

	private static void Save(int value, params object[] key) {
		PlayerPrefs.SetInt(Key(key), value);
	}

	private static T Copy<T>(T config) {
		return (T)clone.Invoke(config, null);
	}

	/// <summary>
	/// The player's copy of a config row, made once and filled by load; null if the row is missing.
	/// </summary>
	private T Model<T>(string kind, int id, T config, Action<T> load) where T : class {
		object model;
		// On a miss the copy is built and filled once, and later calls skip load. A missing config
		// row is not cached, so the next call looks it up again. If load throws, nothing is
		// stored.
		if (!models.TryGetValue(Key(kind, id), out model)) {
			if (config == null) {
				return null;
			}
			T copy = Copy(config);
			load(copy);
			models[Key(kind, id)] = model = copy;
		}
		return (T)model;
	}

	// Items
	public ItemModel GetItemModelById(int id) {
		// The count defaults to 0, not to the config's count, so an item never saved starts empty.
		return Model("item", id, ConfigContext.GetInstance().GetItemById(id), m => m.setCount(Load(0, "item", id)));
	}

	/// <summary>Adds count (negative to spend) to the player's item.</summary>
	public void SaveItemCount(int itemId, int count) {
		// itemId needs a config row, because m is used without a null check. The sum is not
		// clamped: 100 plus -130 saves -30.
		ItemModel m = GetItemModelById(itemId);
		m.setCount(m.getCount() + count);
		Save(m.getCount(), "item", itemId);
	}

	// Heroes
	public HeroModel GetHeroModelById(int id) {
		// Level, HP, unlock and clothes default to the config row's values. The four skill levels
		// default to 0 and are keyed by their SkillPriceType number.
		return Model("hero", id, ConfigContext.GetInstance().GetHeroByID(id), m => {
			m.Level = Load(m.Level, "hero", id, "lv");
			m.HP = Load(m.HP, "hero", id, "hp");
			m.IsUnLock = Load(m.IsUnLock, "hero", id, "unlock");
			m.NowSelectClothesId = Load(m.NowSelectClothesId, "hero", id, "clothes");
			m.ShieldLv = Load(0, "hero", id, (int)SkillPriceType.Shield);
			m.MagentLv = Load(0, "hero", id, (int)SkillPriceType.Menget);
			m.PaperAirPlaneLv = Load(0, "hero", id, (int)SkillPriceType.WuDiChongCi);
			m.ScoreAdditionLv = Load(0, "hero", id, (int)SkillPriceType.ScoreAddition);
		});
	}

	public List<HeroModel> GetAllHeroModel() {
		// A new list in config order on each call, holding the same cached hero objects.
		return ConfigContext.GetInstance().GetHeroList().ConvertAll(h => GetHeroModelById(h.Id));
	}

	public void SaveHeroLevel(int heroId, int level, int hp) {
		HeroModel m = GetHeroModelById(heroId);
		// The assignment expression yields the value assigned, so one statement updates the cached
		// model and PlayerPrefs together; the later Save calls use the same form.
		Save(m.Level = level, "hero", heroId, "lv");
		Save(m.HP = hp, "hero", heroId, "hp");
	}

	/// <summary>The skill's level and its factor, saved under the skill's SkillPriceType value.</summary>
	public void SaveHeroSkillLv(int heroId, SkillPriceType type, int lv) {
		GetHeroModelById(heroId).SetSkillLvAndTimeByType(lv, type);
		// The model gets its level and factor through SetSkillLvAndTimeByType, while PlayerPrefs
		// keeps only the level.
		Save(lv, "hero", heroId, (int)type);
	}

	public void SaveHeroUnlockInfoById(int heroId) {
		Save(GetHeroModelById(heroId).IsUnLock = 1, "hero", heroId, "unlock");
	}

	public void SaveNowHeroSelectClothesId(int heroId, int clothesId) {
		Save(GetHeroModelById(heroId).NowSelectClothesId = clothesId, "hero", heroId, "clothes");
	}

	/// <summary>Every hero's HP becomes the HP of its level in HeroLv_Config.</summary>
	public void RestHeroHps() {
		// A hero whose level has no HeroLv_Config row keeps its current HP.
		foreach (HeroModel h in GetAllHeroModel()) {
			HeroLvModel lv = ConfigContext.GetInstance().GetHeroLvByLv(h.Level);
			if (lv != null) {
				SaveHeroLevel(h.Id, h.Level, lv.HP);
			}
		}
	}

	// Clothes
	public ClothesModel GetClothesModelById(int id) {
		return Model("clothes", id, ConfigContext.GetInstance().GetClothesModelById(id), m => m.IsUnLock = Load(m.IsUnLock, "clothes", id));
	}

	public void SaveClothesIsUnlock(int clothesId) {
		Save(GetClothesModelById(clothesId).IsUnLock = 1, "clothes", clothesId);
	}

	// Achievements: finished and prize taken per id, progress per type, the title in PlayerInfo.
	public AchieveModel GetAchieveModelById(int id) {
		// Only IsFinish is loaded into the model. The "get" flag stays in PlayerPrefs, where
		// GetFirstNotGetPrizeAchieveModelByType reads it directly.
		return Model("achieve", id, ConfigContext.GetInstance().GetAchieveById(id), m => m.IsFinish = Load(0, "achieve", id, "finish"));
	}

	public void SaveAchieveModelIsFinish(int id) {
		Save(GetAchieveModelById(id).IsFinish = 1, "achieve", id, "finish");
	}

	public void SaveAchieveModelIsGet(int id) {
		// Writes PlayerPrefs only, leaving the cached AchieveModel unchanged.
		Save(1, "achieve", id, "get");
	}

	public void SaveAchieveModelIsSelect(int id) {
		// The chosen title is kept as an achievement id; its text is saved separately through
		// ChangePlayerTitle.
		PlayerInfo.Save("NowTitleId", id);
	}

	public void ChangePlayerTitle(string title) {
		PlayerInfo.Save("PlayerTitle", title);
	}

	public int GetAchieveOldProgress(AchieveTypeEnum type) {
		return Load(0, "achieveType", (int)type);
	}

	public void SaveAchieveTotalInfo(AchieveTypeEnum type, int progress) {
		Save(progress, "achieveType", (int)type);
	}

	/// <summary>The first achievement of the chain whose prize is not taken, or null.</summary>
	public AchieveModel GetFirstNotGetPrizeAchieveModelByType(int firstId) {
		// Follows getNextId from the config until it yields 0. For a chain 101, then 102, then 0,
		// with 101's prize taken and 102's not, this returns 102. If every prize is taken, it
		// returns null. Each id in the chain needs a config row.
		for (int id = firstId; id != 0; id = ConfigContext.GetInstance().GetAchieveById(id).getNextId()) {
			if (Load(0, "achieve", id, "get") == 0) {
				return GetAchieveModelById(id);
			}
		}
		return null;
	}

	// Achievements finished during a run, shown one by one.
	public void AddNewFinishAchieve(AchieveModel model) {
		// A first-in, first-out queue kept for the session only; nothing here saves it.
		newFinishAchieves.Add(model);
	}

	public bool GetIsHaveNewFinishAchieve() {
		return newFinishAchieves.Count > 0;
	}

	public AchieveModel GetFirstNewFinishAchieve() {
		// Callers must check GetIsHaveNewFinishAchieve first, because on an empty list index 0
		// throws ArgumentOutOfRangeException.
		AchieveModel model = newFinishAchieves[0];
		newFinishAchieves.RemoveAt(0);
		return model;
	}

	// Activities
	public ActivityModel GetActivityModelById(int id) {
		return Model("activity", id, ConfigContext.GetInstance().GetActivityById(id), m => m.PlayTimes = Load(0, "activity", id));
	}

	public void ChangeActivityPlayTimesById(int id, int playTimes) {
		Save(GetActivityModelById(id).PlayTimes = playTimes, "activity", id);
	}

	public void ResetActivityPlayTimes() {
		// Writes 0 for every activity in the config, loading each one into the cache on the way.
		foreach (ActivityModel a in ConfigContext.GetInstance().GetAllActivityModel()) {
			ChangeActivityPlayTimesById(a.Id, 0);
		}
	}

	// Sign-in
	public SignInModel GetSignInModelById(int id) {
		return Model("sign", id, ConfigContext.GetInstance().GetSignInModelById(id), m => {
			m.IsSignIn = Load(0, "sign", id, "in");
			m.IsCanBuQian = Load(0, "sign", id, "buqian");
		});
	}

	public List<SignInModel> GetAllSignInModelList() {
		return ConfigContext.GetInstance().GetAllSignInList().ConvertAll(s => GetSignInModelById(s.Id));
	}

	private void SaveSignIn(SignInModel m, int isSignIn, int isCanBuQian) {
		// The model and PlayerPrefs get both flags together, so "in" and "buqian" never get out of
		// step.
		Save(m.IsSignIn = isSignIn, "sign", m.Id, "in");
		Save(m.IsCanBuQian = isCanBuQian, "sign", m.Id, "buqian");
	}

	public void SaveHaveSignIn(int id) {
		SaveSignIn(GetSignInModelById(id), 1, 0);
	}

	public void SaveHaveSignInByDay(int day) {
		// Marks every entry whose Day matches, which may be several or none.
		foreach (SignInModel m in GetAllSignInModelList()) {
			if (m.Day == day) {
				SaveSignIn(m, 1, 0);
			}
		}
	}

	/// <summary>The days of the loop before today that were missed can be made up.</summary>
	public void SaveCanBuQianBeforeToday(int today) {
		foreach (SignInModel m in GetAllSignInModelList()) {
			// With today 4, the unsigned days 1 to 3 become open for make-up. Signed days are left
			// as they are, and so are today and the days after.
			if (m.Day < today && m.IsSignIn == 0) {
				SaveSignIn(m, 0, 1);
			}
		}
	}

	public void ResetSignInData() {
		foreach (SignInModel m in GetAllSignInModelList()) {
			SaveSignIn(m, 0, 0);
		}
	}

	public void SaveSignInCount(int addDays) {
		// Adds to the running total; a negative value lowers it.
		PlayerInfo.Save("SignInDays", PlayerInfo.SignInDays + addDays);
	}

	public void SaveToDayHaveSignIn(int isSignIn) {
		PlayerInfo.Save("IsSignIn", isSignIn);
	}

	// Red bag collections, filled in order.
	public CollectionModel GetCollectionModelById(int id) {
		return Model("collection", id, ConfigContext.GetInstance().GetCollectionModelById(id), m => {
			m.Progress = Load(0, "collection", id, "progress");
			// Finished is worked out from the saved progress, not saved on its own. With a total
			// of 10, a progress of 12 counts as finished.
			m.IsFinish = m.Progress >= m.getTotal() ? 1 : 0;
			m.IsGetPrize = Load(0, "collection", id, "get");
		});
	}

	public List<CollectionModel> GetCollectionList() {
		return ConfigContext.GetInstance().GetCollectionModelList().ConvertAll(c => GetCollectionModelById(c.Id));
	}

	public CollectionModel GetFirstNotFinishCollectionModel() {
		// The first unfinished collection in config order, or null once all are full.
		return GetCollectionList().Find(c => c.IsFinish == 0);
	}

	/// <summary>Red bags picked up: counted for the run, in total, and in the open collection.</summary>
	public void SaveCollectionProgress(int count) {
		redBagCount += count;
		PlayerInfo.Save("CollectionCount", PlayerInfo.CollectionCount + count);
		// With one collection at 8 of 10, picking up 5 makes it 13 and finished, and
		// TipRedBagTimes rises by 1. The 3 extra stay in that collection and do not carry over to
		// the next one. When every collection is full, only the run count and CollectionCount
		// rise.
		CollectionModel m = GetFirstNotFinishCollectionModel();
		if (m == null) {
			return;
		}
		Save(m.Progress += count, "collection", m.Id, "progress");
		if (m.Progress >= m.getTotal()) {
			m.IsFinish = 1;
			TipRedBagTimes++;
		}
	}

	public void SaveCollectionIsGetPrize(int id) {
		Save(GetCollectionModelById(id).IsGetPrize = 1, "collection", id, "get");
	}

	// Greetings: one greeting type drawn each day.
	public int GetGreetingValueType() {
		// 0 until ResetGreetingData has drawn a type.
		return Load(0, "greetingType");
	}

	public List<GreetingValueModel> GetGreetingValueList() {
		GreetingTypeModel type = ConfigContext.GetInstance().GetGreetingTypeModelByType(GetGreetingValueType());
		// A type with no config row gives an empty list, so IsFinishGreetingCollection is false
		// when there are no greetings.
		return type != null ? type.getGreetingValueModelList() : new List<GreetingValueModel>();
	}

	public GreetingValueModel GetGreetingModelById(int id) {
		return GetGreetingValueList().Find(g => g.Id == id);
	}

	public int GetGreetingValueTotalCount() {
		return GetGreetingValueList().Count;
	}

	public int GetHaveFinishGreetingCount() {
		// IsGetThis is read from the list of the type's config row; this class saves none of it.
		return GetGreetingValueList().FindAll(g => g.IsGetThis == 1).Count;
	}

	public bool IsFinishGreetingCollection() {
		return GetGreetingValueTotalCount() > 0 && GetHaveFinishGreetingCount() == GetGreetingValueTotalCount();
	}

	public void ResetGreetingData() {
		// Uses the Type of the first entry of the randomised list, which therefore must not be
		// empty.
		Save(ConfigContext.GetInstance().getRandomGreetingValueList()[0].Type, "greetingType");
		PlayerInfo.Save("IsGetGreetingPrize", 0);
	}

	public void SaveHaveGetGreetingPrize() {
		PlayerInfo.Save("IsGetGreetingPrize", 1);
	}

	// Daily quests: today's three, saved as "id,progress,isFinish,isGetPrize;...".
	private List<DailyQusetModel> dailyQuests = null;

	public List<DailyQusetModel> GetDailyQuest3List() {
		// Parsed once and then cached. The saved text "7,3,0,0;12,5,1,0" gives two quests, the
		// first with progress 3, not finished and prize not taken. Each id needs a config row.
		// These quests live outside the models cache.
		if (dailyQuests == null) {
			dailyQuests = new List<DailyQusetModel>();
			foreach (string quest in PlayerPrefs.GetString("dailyQuest").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
				string[] v = quest.Split(',');
				DailyQusetModel m = Copy(ConfigContext.GetInstance().GetDailyQuestModelById(int.Parse(v[0])));
				m.Progress = int.Parse(v[1]);
				m.IsFinish = int.Parse(v[2]);
				m.IsGetPrize = int.Parse(v[3]);
				dailyQuests.Add(m);
			}
		}
		return dailyQuests;
	}

	public void SaveDailyQuestToLocalData(List<DailyQusetModel> list) {
		// The list is kept by reference, so later changes to it show in getters but reach
		// PlayerPrefs only when this is called again.
		dailyQuests = list;
		PlayerPrefs.SetString("dailyQuest", string.Join(";", list.ConvertAll(m => m.Id + "," + m.Progress + "," + m.IsFinish + "," + m.IsGetPrize)));
	}

	public void ResetDailyQuest() {
		// Copies each config quest, so the progress changes stay out of the config rows.
		SaveDailyQuestToLocalData(ConfigContext.GetInstance().GetNormalThreeTypeDailyQuestList().ConvertAll(q => Copy(q)));
		PlayerInfo.Save("IsGetDailyQuestPrize", 0);
	}

	public void SaveHaveGetDailyQuestPrize() {
		PlayerInfo.Save("IsGetDailyQuestPrize", 1);
	}

	// The first five tile variants ('1'..'5') of the day, each used once.
	public List<char> GetFirstFive() {
		// A new list of characters on each call; the default "12345" gives '1' to '5'.
		return new List<char>(PlayerPrefs.GetString("firstFive", "12345"));
	}

	public void SaveFirstFive(List<char> firstFive) {
		PlayerPrefs.SetString("firstFive", new string(firstFive.ToArray()));
	}

	public void ResetFirstFive() {
		PlayerPrefs.SetString("firstFive", "12345");
	}

	// Lucky draw
	public int TotalWeight {
		// Summed afresh from the config on every read.
		get { return PlayerInfo.TotalWeight; }
	}

	public void SaveFinishFirstFreeLuckDrawEveryDay() {
		// Adds one for each draw; RestFinishFirstFreeLuckDrawEveryDay sets it back to 0.
		PlayerInfo.Save("IsFinishFreeLuckDrawEveryDay", PlayerInfo.IsFinishFreeLuckDrawEveryDay + 1);
	}

	public void RestFinishFirstFreeLuckDrawEveryDay() {
		PlayerInfo.Save("IsFinishFreeLuckDrawEveryDay", 0);
	}

	// Scores and days
	public void SaveDateInfo(string date) {
		PlayerInfo.Save("OldDateStr", date);
	}

	public void SavePlayerMaxCountAndTotalCount(int score) {
		// MaxCount only ever rises, but TotalCount adds every score. With MaxCount 500 and a score
		// of 300, MaxCount stays 500 and TotalCount grows by 300.
		if (score > PlayerInfo.MaxCount) {
			PlayerInfo.Save("MaxCount", score);
		}
		PlayerInfo.Save("TotalCount", PlayerInfo.TotalCount + score);
	}

	public void SavePlayerTodayHighScore(int score) {
		// Only raises today's best; ResetPlayerTodayHighScore clears it.
		if (score > PlayerInfo.TodayHighScore) {
			PlayerInfo.Save("TodayHighScore", score);
		}
	}

	public void ResetPlayerTodayHighScore() {
		PlayerInfo.Save("TodayHighScore", 0);
	}

	public void AddTodayPlayGameTimes() {
		PlayerInfo.Save("TodayPlayGameTimes", PlayerInfo.TodayPlayGameTimes + 1);
	}

	public void RestTodayPlayGameTimes() {
		PlayerInfo.Save("TodayPlayGameTimes", 0);
	}

	public void SaveFreeReliveInfo(int times) {
		PlayerInfo.Save("FreeReliveTimes", times);
	}

	// First times, guides, purchases and daily flags
	public void SaveFirstGameFinish() {
		// The IsFirst flags that start at 1 in PlayerInfoModel are cleared to 0 once done.
		// IsFirstPlayNewVersion, IsNewPlayerFirstPlayWuJinModel, and the guide and purchase flags
		// start at 0 and are set to 1.
		PlayerInfo.Save("IsFirstGame", 0);
	}

	public void SaveFirstInitGameFinish() {
		PlayerInfo.Save("IsFirstInitGame", 0);
	}

	public void SaveFinishFirstPlayNewVersion() {
		PlayerInfo.Save("IsFirstPlayNewVersion", 1);
	}

	public void SaveFirstPlayGame() {
		PlayerInfo.Save("IsFirstPlayGame", 0);
	}

	public void SaveIsFirstEnterBossLevel() {
		PlayerInfo.Save("IsFirstEnterBossLevel", 0);
	}

	public void SaveIsNewPlayerFirstPlayWuJinModel() {
		PlayerInfo.Save("IsNewPlayerFirstPlayWuJinModel", 1);
	}

	public void SaveIsFirstPlayWuJinModelEveryday(int value) {
		// Takes the value given, so callers can set the flag again or clear it, unlike the one-way
		// flags.
		PlayerInfo.Save("IsFirstPlayWuJinModelEveryday", value);
	}

	public void SaveIsFirstPlayBossLevelEveryday(int value) {
		PlayerInfo.Save("IsFirstPlayBossLevelEveryday", value);
	}

	public void SaveIsGetSharePrize(int value) {
		PlayerInfo.Save("IsGetEveryDaySharePrize", value);
	}

	public void SaveFinishGuide() {
		PlayerInfo.Save("IsFinishGuide", 1);
	}

	public void SaveFinishStartGameGuide() {
		PlayerInfo.Save("IsFinishStartGameGuide", 1);
	}

	public void SaveFinishLuckDrawGuide() {
		PlayerInfo.Save("IsFinishLuckDrawGuide", 1);
	}

	public void SaveFinishActivityGuide() {
		PlayerInfo.Save("IsFinishActivityGuide", 1);
	}

	public void SaveFinishNonComuplsoryLuckDraw() {
		PlayerInfo.Save("IsFinishNonComuplsoryLuckDraw", 1);
	}

	public void SaveHaveBuyZhiZunDaoJuLiBao() {
		PlayerInfo.Save("IsBuyZhiZunDaoJuLiBao", 1);
	}

	public void SaveHaveBuyYangYangFuZhuang() {
		PlayerInfo.Save("IsBuyYangYangFuZhuang", 1);
	}

	public void SaveTeShuYouHuiLiBaoBuyTimes(int times) {
		// Assigns the count given rather than adding to it, so callers pass the new total.
		PlayerInfo.Save("IsTeShuYouHuiLiBaoBuyTimes", times);
	}
	#endregion
}
