/*
 * Tests of a run, driven through the host's text commands ("wait", "click", "swipe", "hit",
 * "show"), with each check read back from PlayerSession, the hero and the scene. RunTest adds the
 * shared steps on top of GameTest: StartRun opens a run from the menu, PassGuide clears the first
 * run's guide, and WaitFor runs on until a named object appears. Most tests call StartRun and then
 * PassGuide before steering, picking up, using items or getting hit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A run started from the menu as a player does, and what the tests of the run share.</summary>
public abstract class RunTest : GameTest
{
	/// <summary>Starts the game, starts a run from the menu and waits out the opening and the countdown.</summary>
	protected void StartRun()
	{
		StartGame();
		// The seed is set once StartGame has restarted everything, so each test's random road
		// starts from the same seed.
		Random.seed = 1;
		Run("wait 5", "click StartGameHandlerMenu", "wait 360");
	}

	/// <summary>The first run's guide: each arrow stops the hero until the player makes its move.</summary>
	protected void PassGuide()
	{
		// Each hit of an arrow trigger is followed at once by its own swipe, because the hero
		// stays stopped at that arrow until it gets that swipe.
		Run("hit Guideleft", "swipe left", "hit Guideright", "swipe right", "hit Guidedown", "swipe down", "hit Guideup", "swipe up", "wait 60");
	}

	/// <summary>Runs on until an object of that name shows on the road (items come at random).</summary>
	protected void WaitFor(string name)
	{
		// This gives up after 400 rounds without failing, so a missing object only shows up in the
		// step that follows.
		for (int i = 0; i < 400 && GameObject.Find(name) == null; i++) Run("wait 30");
	}

	protected static HeroController Hero { get { return Session.heroController; } }
}

/// <summary>A run: the start, steering, pick-ups, items from the panel, hits and death.</summary>
public class RunTests : RunTest
{
	[Fact]
	public void StartingARunFromTheMenuBuildsTheMapAndTheCountdownStartsTheHero()
	{
		StartGame();
		Run("wait 5");
		// Right after the click, the first line that "show" prints is the loading scene's.
		string loading = Run("click StartGameHandlerMenu", "show");
		Assert.StartsWith("LoadScenePro", loading);

		Run("wait 60");
		Assert.Equal("PlayGame", Application.loadedLevelName);
		Assert.Equal(5, Session.mapController.tileList.Count);
		Assert.NotNull(Hero.heroInfo);
		Assert.False(Session.heroMoveController.isStartMove);

		Run("wait 300");
		Assert.True(Session.heroMoveController.isStartMove);
		Assert.True(Hero.transform.position.z > 0);
	}

	[Fact]
	public void SwipesSteerTheHeroAndNewTilesKeepComing()
	{
		StartRun();
		// An arrow shows only at its trigger, and only its own swipe lets the hero go on.
		Run("swipe up", "hit Guideleft", "swipe right", "wait 5");
		Assert.True(Session.IsGuide);
		Assert.False(Session.heroMoveController.isStartMove);
		PassGuide();
		Assert.False(Session.IsGuide);

		Run("swipe left", "wait 20");
		// One swipe left puts the hero in the left lane at x = −1.65; two swipes right from there
		// take it across to +1.65. The third argument compares to 2 decimal places.
		Assert.Equal(-1.65f, Hero.transform.position.x, 2);
		Run("swipe right", "swipe right", "wait 30");
		Assert.Equal(1.65f, Hero.transform.position.x, 2);
		Run("swipe up", "wait 5");
		Assert.True(Hero.transform.position.y > 0.5f);
		Run("wait 60", "swipe down");
		Assert.True(Hero.GetComponent<CharacterController>().height < 2f);

		MapTile first = Session.mapController.tileList[0];
		Run("wait 1200");
		Assert.DoesNotContain(first, Session.mapController.tileList);
		Assert.Equal(5, Session.mapController.tileList.Count);
	}

	[Fact]
	public void DistanceAndScoreRiseOnThePanel()
	{
		StartRun();
		PassGuide();
		Run("hit TriggerDoorCenter", "hit GoldCoin(Clone)", "wait 10");
		Assert.Equal(40, Session.PlayDistance);
		// The score also rises by one each tenth of a second of the run, in real time.
		string score = Run("show").Split('\n').First(line => line.StartsWith("scoreLabel: ")).Substring(12);
		Assert.True(int.Parse(score) >= 20);
	}

	[Fact]
	public void PickUpsAddToTheRunsCountsAndStartTheirSkills()
	{
		StartRun();
		PassGuide();
		Run("hit GoldCoin(Clone)", "hit GoldCoin(Clone)", "wait 5");
		Assert.Equal(2, Session.GetPlayGoldCoins());
		Assert.True(Session.GetPlayScore() >= 40);

		WaitFor("MagnetPickup(Clone)");
		Run("hit MagnetPickup(Clone)");
		Assert.Equal(SkillStatus.SkillActive, Hero.magentSkillStatus);
		WaitFor("ShieldPickup(Clone)");
		Run("hit ShieldPickup(Clone)");
		Assert.Equal(SkillStatus.SkillActive, Hero.shieldSkillStatus);
		WaitFor("WingPickup(Clone)");
		Run("hit WingPickup(Clone)");
		Assert.Equal(SkillStatus.SkillActive, Hero.wingSkillStatus);
		WaitFor("GoldBox(Clone)");
		Run("hit GoldBox(Clone)");
		Assert.Equal(1, Session.GetGoldBoxCount());
		WaitFor("RedBag(Clone)");
		Run("hit RedBag(Clone)");
		Assert.Equal(1, Session.GetRedBagCount());
	}

	[Fact]
	public void AnItemFromThePanelStartsItsSkillForItsTime()
	{
		StartRun();
		PassGuide();
		Assert.Equal(0, Count(Session.MengetItemId));
		Run("click mengetButton");
		Assert.Equal(SkillStatus.SkillActive, Hero.magentSkillStatus);
		// There is no magnet in stock, so using it took gold instead.
		Assert.Equal(2000, Count(Session.GoldCoinItemId));

		BuyAndRechargeUtil.SaveItem(Session.ShieldItemId, 1);
		Run("click shieldButton");
		Assert.Equal(SkillStatus.SkillActive, Hero.shieldSkillStatus);
		Assert.Equal(0, Count(Session.ShieldItemId));
		// 660 outlasts both skills' timers, so both are back to None.
		Run("wait 660");
		Assert.Equal(SkillStatus.None, Hero.magentSkillStatus);
		Assert.Equal(SkillStatus.None, Hero.shieldSkillStatus);
		// Each timer had its own slot and hid with its item.
		Assert.Null(GameObject.Find("leftItemProgress"));
		Assert.Null(GameObject.Find("rightItemProgress"));
	}

	[Fact]
	public void AHitCostsHealthAndTheLastOneEndsTheRun()
	{
		StartRun();
		PassGuide();
		int hp = Hero.heroHP;
		WaitFor("StoneBarrier(Clone)");
		Run("hit StoneBarrier(Clone)");
		Assert.Equal(hp - 1, Hero.heroHP);
		Assert.True(HTLController.main.gameObject.activeSelf);
		// A second hit straight after the first costs nothing; the hero's health stays at hp − 1.
		Run("hit StoneBarrier(Clone)");
		Assert.Equal(hp - 1, Hero.heroHP);

		// A wait of 130 before each later hit lets every one of them count, so hp hits in all
		// bring the hero down.
		for (int i = 1; i < hp; i++) Run("wait 130", "hit StoneBarrier(Clone)");
		Assert.Equal(HeroLiveStatus.Die, Hero.heroLiveStatus);
		Assert.Equal(GameStatusEnum.GameOver, GamePlay.main.gameStatus);
		Assert.False(Session.heroMoveController.isStartMove);
		Assert.Contains("reliveLabel", Run("wait 60", "show"));
	}

	[Fact]
	public void FartherTilesCarryAChasmAWalkerAndABusWhoseSideHurtsAndWhoseFrontKills()
	{
		StartRun();
		PassGuide();
		WaitFor("TriggerChasm");
		Run("hit TriggerChasm");
		Assert.Contains(EngineHost.SceneObjects(), g => g.name == "chasm1" && g.GetComponent<Rigidbody>() != null);
		WaitFor("NPC");
		Assert.Contains("NpcName: ", Run("show"));

		WaitFor("Bus");
		int hp = Hero.heroHP;
		Run("hit BusSide");
		Assert.Equal(hp - 1, Hero.heroHP);
		// The wait of 130 again lets the front hit count after the side hit.
		Run("wait 130", "hit BusFront");
		Assert.Equal(HeroLiveStatus.Die, Hero.heroLiveStatus);
		Assert.Equal(GameStatusEnum.GameOver, GamePlay.main.gameStatus);
	}

	[Fact]
	public void AShieldTakesOneHitInsteadOfTheHero()
	{
		StartRun();
		PassGuide();
		int hp = Hero.heroHP;
		BuyAndRechargeUtil.SaveItem(Session.ShieldItemId, 1);
		Run("click shieldButton");
		WaitFor("StoneBarrier(Clone)");
		Run("hit StoneBarrier(Clone)");
		Assert.Equal(hp, Hero.heroHP);
		// The shield is used up by the one hit it absorbs.
		Assert.Equal(SkillStatus.None, Hero.shieldSkillStatus);
		Run("hit StoneBarrier(Clone)");
		Assert.Equal(hp - 1, Hero.heroHP);
	}

	[Fact]
	public void WithoutStockOrGoldTheItemIsNotUsedAndTheRunGoesOnAfterTheRefusedPayment()
	{
		StartRun();
		PassGuide();
		// The negative count takes gold away, leaving the magnet neither in stock nor affordable.
		BuyAndRechargeUtil.SaveItem(Session.GoldCoinItemId, -2500);
		Run("click mengetButton");
		Assert.Equal(SkillStatus.None, Hero.magentSkillStatus);
		Assert.Equal(500, Count(Session.GoldCoinItemId));
		Run("wait 200");
		// PhoneSdk.SmsPaid is false unless a test sets it, so the offered SMS payment answers "0"
		// and the run simply goes on.
		Assert.Equal(GameStatusEnum.Start, GamePlay.main.gameStatus);
		Assert.True(Session.IsShowUIPanel);
	}
}
