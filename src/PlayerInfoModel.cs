using UnityEngine;
using System.Reflection;

/// <summary>
/// The saved player record behind PlayerSession.PlayerInfo. Each public field is kept in
/// PlayerPrefs under "info." and its name; the initial values are those of a new player.
/// </summary>
public class PlayerInfoModel {
	// A day in the past, so the first start counts as a new day.
	public string OldDateStr = "2000/1/1";
	public string PlayerName = "";
	public string PlayerTitle = "";
	public int SignInDays = 0;
	public int IsSignIn = 0;
	public int IsFirstGame = 1;
	public int IsFirstInitGame = 1;
	public int IsFirstPlayNewVersion = 0;
	public int IsFirstPlayGame = 1;
	public int IsFirstEnterBossLevel = 1;
	public int IsFirstPlayWuJinModelEveryday = 0;
	public int IsFirstPlayBossLevelEveryday = 0;
	public int IsNewPlayerFirstPlayWuJinModel = 0;
	public int IsFinishGuide = 0;
	public int IsFinishStartGameGuide = 0;
	public int IsFinishLuckDrawGuide = 0;
	public int IsFinishActivityGuide = 0;
	public int IsFinishNonComuplsoryLuckDraw = 0;
	// Lucky draws made today.
	public int IsFinishFreeLuckDrawEveryDay = 0;
	public int IsBuyZhiZunDaoJuLiBao = 0;
	public int IsBuyYangYangFuZhuang = 0;
	public int IsTeShuYouHuiLiBaoBuyTimes = 0;
	public int IsGetDailyQuestPrize = 0;
	public int IsGetGreetingPrize = 0;
	public int IsGetEveryDaySharePrize = 0;
	public int IsPlayVoice = 1;
	public int FreeReliveTimes = 0;
	public int MaxCount = 0;
	public int TotalCount = 0;
	public int TodayHighScore = 0;
	public int TodayPlayGameTimes = 0;
	public int NowTitleId = 0;
	public int ResetNickNameTimes = 0;
	// Red bags collected over all runs.
	public int CollectionCount = 0;

	public PlayerInfoModel() {
		foreach (FieldInfo f in GetType().GetFields()) {
			object value = f.GetValue(this);
			f.SetValue(this, value is int ? (object)PlayerPrefs.GetInt(Key(f.Name), (int)value) : PlayerPrefs.GetString(Key(f.Name), (string)value));
		}
		if (PlayerName == "") {
			PlayerNameModel name = ConfigContext.GetInstance().GetRandomPlayerName();
			Save("PlayerName", name != null ? name.getName() : "Player");
		}
	}

	/// <summary>Sum of the lucky-draw weights.</summary>
	public int TotalWeight {
		get {
			int total = 0;
			foreach (LuckDrawModel m in ConfigContext.GetInstance().GetLuckDrawList()) {
				total += m.getWeight();
			}
			return total;
		}
	}

	/// <summary>Sets the field and writes it to PlayerPrefs.</summary>
	public void Save(string field, object value) {
		GetType().GetField(field).SetValue(this, value);
		if (value is int) {
			PlayerPrefs.SetInt(Key(field), (int)value);
		} else {
			PlayerPrefs.SetString(Key(field), (string)value);
		}
	}

	static string Key(string field) {
		return "info." + field;
	}
}
