/*
 * Checks how a run ends: refused and paid relives, the settlement's coins and top score,
 * replaying, pausing, the share prize, run distance counting for quests and achievements, and the
 * hero level's coin bonus. Most tests first reach the revive pop through Die, then click through
 * the settlement; expected gold is the starting 3000 plus the coins picked up in the run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The end of a run: relive, settlement, pause and the share prize, and what runs count for quests.</summary>
public class RunEndTests : RunTest
{
	/// <summary>A run with a few coins that ends on obstacles; the revive pop shows.</summary>
	void Die()
	{
		// StartRun and PassGuide come from RunTest; the two coins make the settlement gold 3002.
		StartRun();
		PassGuide();
		Run("hit GoldCoin(Clone)", "hit GoldCoin(Clone)");
		HitUntilDead();
	}

	void HitUntilDead()
	{
		// Tries at most 10 barriers, each one waited for, hit and then given 130 frames, and stops
		// as soon as the hero is no longer alive.
		for (int i = 0; i < 10 && Hero.heroLiveStatus == HeroLiveStatus.Live; i++) { WaitFor("StoneBarrier(Clone)"); Run("hit StoneBarrier(Clone)", "wait 130"); }
	}

	[Fact]
	public void ReliveBySmsIsRefusedAndTheRunEndsInTheSettlement()
	{
		Die();
		Run("key Escape", "wait 10");
		// The back key on the revive pop leaves the game over.
		Assert.Equal(GameStatusEnum.GameOver, GamePlay.main.gameStatus);
		Run("click reliveButton", "wait 10");
		// Unpaid, the relive is refused and the hero stays dead.
		Assert.Equal(HeroLiveStatus.Die, Hero.heroLiveStatus);
		string shown = Run("wait 300", "show");
		Assert.DoesNotContain("reliveLabel", shown);
		// After the wait the relive pop is gone and the settlement shows 2 for the two coins.
		Assert.Contains("n115_StarLabel: 2", shown);
	}

	[Fact]
	public void APaidReliveRunsOnAfterTheCountdown()
	{
		Die();
		Phone.PhoneSdk.SmsPaid = true;
		try { Run("click reliveButton", "wait 30"); }
		finally { Phone.PhoneSdk.SmsPaid = false; }
		Assert.Contains("countDownLabel", Run("show"));
		Run("wait 200");
		// After the countdown the hero runs again with the shield on, and one revive is counted.
		Assert.Equal(HeroLiveStatus.Live, Hero.heroLiveStatus);
		Assert.True(Session.heroMoveController.isStartMove);
		Assert.Equal(SkillStatus.SkillActive, Hero.shieldSkillStatus);
		Assert.Equal(1, Session.IsReviveTimes);
	}

	[Fact]
	public void TheSettlementAddsTheCoinsAndSavesTheTopScoreThenGoesHome()
	{
		Die();
		Run("click closeButton", "wait 60");
		Assert.Equal(3002, Count(Session.GoldCoinItemId));
		int score = Session.GetPlayScore();
		Run("click n115_CloseButton", "wait 60");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Leaving the settlement loads the menu and keeps the run's score as the top score.
		Assert.Equal(score, Session.PlayerInfo.MaxCount);
	}

	[Fact]
	public void ReplayFromTheSettlementStartsANewRun()
	{
		Die();
		Run("click closeButton", "wait 60", "click n115_OnceAgainButton", "wait 400");
		Assert.Equal("PlayGame", Application.loadedLevelName);
		// The new run starts again from 0 coins.
		Assert.Equal(0, Session.GetPlayGoldCoins());
		Assert.True(Session.heroMoveController.isStartMove);
	}

	[Fact]
	public void TheBackKeyPausesTheRunWhichResumesAfterTheCountdown()
	{
		StartRun();
		PassGuide();
		Run("key Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(GameStatusEnum.Pause, GamePlay.main.gameStatus);
		float z = Hero.transform.position.z;
		Run("wait 30");
		// With the time scale at 0, the hero does not move while waiting.
		Assert.Equal(z, Hero.transform.position.z);

		Run("click continueGameButton", "wait 200");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Hero.transform.position.z > z);
	}

	[Fact]
	public void FromThePauseTheHomeButtonReturnsToTheMenu()
	{
		StartRun();
		PassGuide();
		Run("hit GoldCoin(Clone)", "key Escape", "click homeButton", "wait 60");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Going home from the pause still banks the one coin taken.
		Assert.Equal(3001, Count(Session.GoldCoinItemId));
	}

	[Fact]
	public void SharingFromTheSettlementGivesThePrizeOnceADay()
	{
		Die();
		Run("click closeButton", "wait 60", "click n115_UpgradeButton", "wait 5", "click getPrizeButton");
		// The share prize adds 888 gold to the settlement's 3002, and a second visit offers no
		// prize.
		Assert.Equal(3002 + 888, Count(Session.GoldCoinItemId));
		Run("click n115_UpgradeButton", "wait 5");
		Assert.Null(GameObject.Find("getPrizeButton"));
		Assert.Equal(3002 + 888, Count(Session.GoldCoinItemId));
	}

	[Fact]
	public void SharingFromTheUnlockedHeroPopGivesThePrize()
	{
		StartGame();
		Run("wait 40");
		Session.SaveItemCount(Session.GoldCoinItemId, 17000);
		Run("click 2", "wait 30", "click n115_unlockButton", "wait 2", "click shareButton", "wait 5", "click getPrizeButton", "wait 5");
		// 3000 + 17000 pays the 20000 unlock, so the share prize alone gives 888.
		Assert.Equal(888, Count(Session.GoldCoinItemId));
		Assert.Null(GameObject.Find("showHeroUnlockSuccess"));
	}

	[Fact]
	public void RunsCountTowardsTheDailyQuestsAndAchievementsWhoseTitleShowsAtTheEnd()
	{
		StartRun();
		PassGuide();
		for (int i = 0; i < 13; i++)
		{
			MapTile tile = Session.mapController.tileList.Last();
			EngineHost.Contact(Hero.gameObject, tile.GetComponentInChildren<TriggerDoorCenter>().gameObject);
			// Touches the last tile's door trigger, then waits in steps of 10 frames, for at most
			// 100 steps, until a new tile is added.
			for (int j = 0; j < 100 && Session.mapController.tileList.Last() == tile; j++) Run("wait 10");
		}
		Run("wait 5");
		// Thirteen tiles give a distance of 520, while the distance quest and the achievement both
		// read 500 and achievement 10001 is finished.
		Assert.Equal(520, Session.PlayDistance);
		Assert.Equal(500, Session.GetDailyQuest3List().First(q => q.Id == 9002).Progress);
		Assert.Equal(500, Session.GetAchieveOldProgress(AchieveTypeEnum.TotalRunDistance));
		Assert.Equal(1, Session.GetAchieveModelById(10001).IsFinish);

		HitUntilDead();
		Run("click closeButton", "wait 60");
		Assert.NotNull(GameObject.Find("ShowFinishTitleSuccess"));
	}

	[Fact]
	public void TheHerosLevelAddsItsBonusToTheCoins()
	{
		StartGame();
		Run("wait 5");
		// A hero level of 5 gives a +20% coin bonus: 5 coins become 6, so 3000 + 6 = 3006.
		Session.SaveHeroLevel(1001, 5, 4);
		Run("click StartGameHandlerMenu", "wait 360");
		PassGuide();
		for (int i = 0; i < 5; i++) { WaitFor("GoldCoin(Clone)"); Run("hit GoldCoin(Clone)"); }
		Assert.Equal(5, Session.GetPlayGoldCoins());
		HitUntilDead();
		string shown = Run("click closeButton", "wait 60", "show");
		Assert.Contains("addLabel: +20%", shown);
		Assert.Equal(3006, Count(Session.GoldCoinItemId));
	}
}
