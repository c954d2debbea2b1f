/*
 * Plays whole challenge runs by scripted frames and checks what each one ends with: the result
 * panel, gold, diamonds and the challenge's play count. Each test starts one challenge by its
 * activity id, moves the hero on by touching tile doors, lets frames pass with "wait" commands and
 * finds panels by object name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Challenge levels (the menu starts them: the level's id, then the run scene) and the boss war.</summary>
public class BossAndChallengeTests : RunTest
{
	void StartChallenge(int activityId)
	{
		StartGame();
		Run("wait 5");
		// The id is set before the switch to the run scene, in the same order the menu uses.
		Session.NowActivityId = activityId;
		LoadingController.Instance.SwitchLevel("PlayGame", false);
		Run("wait 360");
	}

	/// <summary>The hero passes the door of the oldest tile; in a challenge that lays the next tile.</summary>
	void PassTiles(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineHost.Contact(Hero.gameObject, Session.mapController.tileList[0].GetComponentInChildren<TriggerDoorCenter>().gameObject);
			Run("wait 3");
		}
	}

	[Fact]
	public void AChallengeReachedToItsEndSucceedsAndGivesItsPrize()
	{
		StartChallenge(26001);
		Assert.True(Session.heroMoveController.isStartMove);
		Assert.InRange(Session.RemainTime, 50f, 60f);
		PassTiles(13);
		Run("wait 120");
		Assert.NotNull(GameObject.Find("ActivitySuccessPanel"));
		Assert.Equal(4000, Count(Session.GoldCoinItemId));
		Assert.Equal(1, Session.GetActivityModelById(26001).PlayTimes);
		Run("click homeButton", "wait 60");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Gold is checked again after going home, so the prize stays at 4000 and is not added
		// twice.
		Assert.Equal(4000, Count(Session.GoldCoinItemId));
	}

	[Fact]
	public void DyingInAChallengeFailsIt()
	{
		StartChallenge(26001);
		// At most 10 rounds of one tile and two barrier hits; the loop ends as soon as the hero is
		// no longer alive.
		for (int i = 0; i < 10 && Hero.heroLiveStatus == HeroLiveStatus.Live; i++)
		{
			PassTiles(1);
			Run("hit StoneBarrier(Clone)", "hit BlueBarrier(Clone)", "wait 130");
		}
		Assert.NotNull(GameObject.Find("ActivityFalurePanel"));
		// 3000 gold here, against 4000 after a success in the same challenge.
		Assert.Equal(3000, Count(Session.GoldCoinItemId));
	}

	[Fact]
	public void SurvivingTheBossGivesTheBossPrize()
	{
		StartChallenge(26004);
		PassTiles(5);
		Assert.Equal(GameTypeEnum.Boss, Hero.gameType);
		Run("wait 90");
		Assert.True(Session.IsStartBossWar);
		Assert.NotNull(GameObject.Find("BossLighting(Clone)"));
		Run("wait 600");
		Assert.Equal(GameTypeEnum.Normal, Hero.gameType);
		Run("wait 200");
		Assert.NotNull(GameObject.Find("ActivitySuccessPanel"));
		Assert.Equal(10, Count(Session.DiamondItemId));
	}

	[Fact]
	public void TooFewStarsAtTheEndOfTheStarChallengeFailIt()
	{
		StartChallenge(26002);
		PassTiles(13);
		Run("wait 120");
		Assert.NotNull(GameObject.Find("ActivityFalurePanel"));
		// PlayTimes stays 0, while the successful run in the first test raises it to 1.
		Assert.Equal(0, Session.GetActivityModelById(26002).PlayTimes);
	}
}
