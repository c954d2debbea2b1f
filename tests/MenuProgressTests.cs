/*
 * Checks the menu's rewards that carry across days and taps: signing in, making up a missed day,
 * the gold-box luck draw, achievements and titles, the red bag collection, greetings and the daily
 * quests' gold box. Each test drives the game through UI commands, then reads counts from the
 * player session and the saved prefs. A second StartGame inside one test keeps the same prefs
 * file, so it acts as a restart of the same player. The expected numbers build on the starting
 * 3000 gold and 0 diamonds.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuProgressTests : MenuTest
{
	/// <summary>
	/// The shop button; the luck draw tab is reached through it.
	/// </summary>
	const string LuckDraw = "click n115_superMaketButton";

	/// <summary>How many of the things a gold box can give the player holds.</summary>
	static int Prizes()
	{
		// Takes the item id from the first comma field of each luck-draw prize, drops repeats and
		// adds up how many of each the player holds. For example, prizes "1,100", "1,200" and
		// "2,5" give Count(1) + Count(2).
		return ConfigContext.GetInstance().GetLuckDrawList().Select(l => int.Parse(l.getPrize().Split(',')[0])).Distinct().Sum(Count);
	}

	[Fact]
	public void SignInGivesTodaysPrizeOnceADay()
	{
		StartGame();
		Run("wait 40", "click clickStart", "click closeGongGaoButton", "wait 10", "click signInButton", "wait 100");
		// 3000 starting gold plus today's sign-in prize gives 3500.
		Assert.Equal(3500, Count(Session.GoldCoinItemId));
		Assert.False(Shown("signPop"));

		// A restart on the same day shows no pop and gives no second prize.
		StartGame();
		Run("wait 40", "click clickStart", "click closeGongGaoButton", "wait 10");
		Assert.False(Shown("signPop"));
		Assert.Equal(3500, Count(Session.GoldCoinItemId));
	}

	[Fact]
	public void AMissedDayCanBeMadeUpForDiamonds()
	{
		StartGame();
		Run("wait 40", "click clickStart", "click closeGongGaoButton", "wait 10", "click signInButton", "wait 100");
		DateTime before = DateTime.Now.AddDays(-3);
		// Moves the stored last sign date back three days, written as year/month/day without
		// padding, so the next start finds missed days.
		PlayerPrefs.SetString("info.OldDateStr", before.Year + "/" + before.Month + "/" + before.Day);

		StartGame();
		// SaveItemCount adds to the count, so 0 + 10 leaves 10 diamonds, enough for exactly one
		// make-up.
		Session.SaveItemCount(Session.DiamondItemId, 10);
		Run("wait 40", "click clickStart", "click closeGongGaoButton", "wait 20");
		Assert.True(Shown("signPop"));
		Tap<SignList>(s => s.canBuQianIcon.gameObject.activeSelf, s => s.buQianInfoTransform);
		Run("click buQianButton");
		Assert.Equal(1, Session.GetSignInModelById(2).IsSignIn);
		// The make-up costs 10 diamonds and day 2's prize gives back 5.
		Assert.Equal(10 - 10 + 5, Count(Session.DiamondItemId));

		// With 0 diamonds left, the next make-up is refused and day 3 stays unsigned.
		Tap<SignList>(s => s.canBuQianIcon.gameObject.activeSelf, s => s.buQianInfoTransform);
		Run("click buQianButton", "wait 2");
		Assert.Equal(0, Session.GetSignInModelById(3).IsSignIn);
		Assert.Contains("alertLabel: 充值失败", Run("show"));
	}

	[Fact]
	public void LuckDrawCostsItsPriceGivesAPrizeAndFinishesTheDailyQuestWhosePrizeIsTakenOnce()
	{
		OpenMenu();
		Run(LuckDraw, "click luckDrawTab", "click openGoldBoxButton", "wait 90");
		// The draw's animation must leave the time scale back at 1.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("showFinishTitleSuccess"));
		Assert.NotEqual(3000, Count(Session.GoldCoinItemId));
		Assert.False(Shown("MainMenuPanel/luckDrawRedPoint"));
		// The draw finishes the first daily quest, which lights the quest red point.
		Assert.Equal(1, Session.GetDailyQuest3List()[0].IsFinish);
		Assert.True(Shown("MainMenuPanel/everydayDutyRedPoint"));
		int gold = Count(Session.GoldCoinItemId);

		Run("click sureButton", "click n115_dutyButton", "wait 10", "click prize_Button");
		Assert.Equal(gold + 200, Count(Session.GoldCoinItemId));
		Assert.False(Shown("MainMenuPanel/everydayDutyRedPoint"));
		// Once the prize is taken its button is hidden, so the click finds nothing and the gold
		// stays the same.
		Assert.Contains("no active object", Run("click prize_Button"));
		Assert.Equal(gold + 200, Count(Session.GoldCoinItemId));
	}

	[Fact]
	public void LuckDrawIsRefusedWhenGoldIsShort()
	{
		OpenMenu();
		// Taking 2500 leaves 500 gold, which is below the draw's price, so the 500 is kept.
		Session.SaveItemCount(Session.GoldCoinItemId, -2500);
		Run(LuckDraw, "click luckDrawTab", "click openGoldBoxButton", "wait 90");
		Assert.Equal(500, Count(Session.GoldCoinItemId));
		Assert.Contains("alertLabel: 充值失败", Run("show"));
	}

	[Fact]
	public void AnAchievementsPrizeIsTakenAndItsTitleChosenAndShown()
	{
		OpenMenu();
		Run(LuckDraw, "click luckDrawTab", "click openGoldBoxButton", "wait 90", "click sureButton");
		int gold = Count(Session.GoldCoinItemId);
		Run("click n115_dutyButton", "click achieveTab", "wait 20");
		Tap<Achieve>(a => a.Id == 10242, a => a.getButton);
		Assert.Equal(gold + 300, Count(Session.GoldCoinItemId));
		// The taken prize is stored under this prefs key, so it survives a restart.
		Assert.Equal(1, PlayerPrefs.GetInt("achieve.10242.get"));

		// Earned: the luck draw's title and the new player's, which is chosen; the rows are laid one a frame.
		Run("click titlesTab", "wait 25");
		Tap<GetTitlesUI>(t => t.titleName.text == Title(10242), t => t.titleSelectButton);
		Assert.Equal(10242, Session.PlayerInfo.NowTitleId);
		Assert.Equal("title_10242", GameObject.Find("n115_playerTitleSprite").GetComponent<UISprite>().spriteName);
		GetTitlesUI[] rows = GameObject.Find(NotifyUtil.UI_ROOT).GetComponentsInChildren<GetTitlesUI>();
		// Of the 19 title rows, only the 2 earned ones show a select button, and only one row is
		// marked as chosen.
		Assert.Equal(19, rows.Length);
		Assert.Equal(2, rows.Count(t => t.titleSelectButton.gameObject.activeInHierarchy));
		Assert.Single(rows, t => t.titleSelectSprite.gameObject.activeInHierarchy);

		Run("click closeButton", "click n115_playerInfoButton", "wait 2");
		Tap<TitlesPrefabUI>(t => t.titleName.text == Title(MyParameter.moRenAchieveModelId), t => t.titleSelectButton);
		Assert.Equal(MyParameter.moRenAchieveModelId, Session.PlayerInfo.NowTitleId);
		Assert.Equal("title_10261", GameObject.Find("n115_playerTitleSprite").GetComponent<UISprite>().spriteName);
		TitlesPrefabUI[] earned = GameObject.Find(NotifyUtil.UI_ROOT).GetComponentsInChildren<TitlesPrefabUI>();
		// The player info lists the earned titles in this order.
		Assert.Equal(new[] { Title(10242), Title(MyParameter.moRenAchieveModelId) }, earned.Select(t => t.titleName.text));
		Assert.Single(earned, t => t.titleSelectSprite.gameObject.activeInHierarchy);
	}

	static string Title(int id) { return ConfigContext.GetInstance().GetAchieveById(id).getShowName(); }

	[Fact]
	public void ACompletedRedBagCollectionsPrizeIsTakenOnce()
	{
		OpenMenu();
		// Ten collected red bags complete the collection.
		Session.SaveCollectionProgress(10);
		Run("click n115_rankButton", "click redBagTab", "wait 10");
		Assert.Contains("finishCount: 10个", Run("show"));
		Run("click prize_Button");
		// The completed collection pays 1000 gold on top of the starting 3000.
		Assert.Equal(4000, Count(Session.GoldCoinItemId));
		Assert.Contains("no active object", Run("click prize_Button"));
		// Opened again, the row still shows its prize as taken.
		Run("click greetingTab", "click redBagTab", "wait 10");
		Assert.True(Shown("prize_HaveGetObjcet"));
	}

	[Fact]
	public void GreetingsShowWhatIsLeftAndGiveThePrizeWhenAllAreCollected()
	{
		OpenMenu();
		Run("click n115_rankButton", "click greetingTab", "wait 10");
		Assert.Contains("leaveNumLabel: 3", Run("show"));
		// While greetings are still left, the prize tap gives nothing and the gold stays at 3000.
		Run("click prize_GetButton");
		int gold = Count(Session.GoldCoinItemId), gems = Count(Session.DiamondItemId);
		Assert.Equal(3000, gold);

		// Marks every greeting as collected directly in the session, so the reopened list shows
		// none left.
		foreach (GreetingValueModel g in Session.GetGreetingValueList()) g.IsGetThis = 1;
		Run("click backButton", "click n115_rankButton", "click greetingTab", "wait 10", "click prize_GetButton");
		Assert.Contains("leaveNumLabel: 0", Run("show"));
		Assert.True(Count(Session.GoldCoinItemId) + Count(Session.DiamondItemId) > gold + gems);
		Assert.Equal(1, Session.PlayerInfo.IsGetGreetingPrize);
	}

	[Fact]
	public void TheDailyQuestsGoldBoxOpensOnceWhenAllQuestsAreDone()
	{
		OpenMenu();
		Run("click n115_dutyButton", "wait 10", "click goldBoxTransform", "wait 90", "click backButton");
		// Before the quests are done the box gives nothing, so gold plus diamonds stays at 3000.
		Assert.Equal(3000, Count(Session.GoldCoinItemId) + Count(Session.DiamondItemId));

		Run(LuckDraw, "click luckDrawTab", "click openGoldBoxButton", "wait 90", "click sureButton");
		// The draw comes first so the player holds draw prizes; then every quest is marked done.
		foreach (DailyQusetModel quest in Session.GetDailyQuest3List()) quest.IsFinish = 1;
		int wealth = Prizes();
		Run("click n115_dutyButton", "wait 10", "click goldBoxTransform", "wait 250");
		Assert.Equal(1, Session.PlayerInfo.IsGetDailyQuestPrize);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Prizes() > wealth);

		wealth = Prizes();
		// A second opening leaves every prize count as it was.
		Run("click goldBoxTransform", "wait 250");
		Assert.Equal(wealth, Prizes());
	}
}
