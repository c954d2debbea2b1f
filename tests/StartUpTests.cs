/*
 * Checks the first start: offline, the starting gold is given only once, even after a restart;
 * online, the player is registered on the server and can log out.
 */
using UnityEngine;
using Xunit;

public class StartUpTests : GameTest
{
	[Fact]
	public void OfflineStartGrantsTheStartingGoldOnceAndOpensTheMenu()
	{
		StartGame();
		Run("wait 5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(3000, Count(Session.GoldCoinItemId));
		// A new player gets three daily quests.
		Assert.Equal(3, Session.GetDailyQuest3List().Count);

		StartGame();
		Run("wait 5");
		Assert.Equal(3000, Count(Session.GoldCoinItemId));
	}

	[Fact]
	public void OnlineStartRegistersThePlayerOnTheServer()
	{
		StartGame(online: true);
		Run("wait 30");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Single(Host.Server.Players);
		Assert.True(Session.isCanLogOut);
	}
}
