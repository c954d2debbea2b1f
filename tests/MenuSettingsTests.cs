/*
 * Checks menu behaviour that is not about wealth: the nickname sent to the online server, the
 * order of the opening pops, the guide ending for good, the back key's quit prompt, and the
 * challenge's play count and lock check before a run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuSettingsTests : MenuTest
{
	[Fact]
	public void TheNicknameReachesTheGameServer()
	{
		OpenMenu(online: true);
		LoadingController.Instance.UpdateNickName("跑跑小羊");
		Run("wait 30");
		// The online host keeps exactly one player, and that player's name must match.
		Assert.Equal("跑跑小羊", Host.Server.Players.Values.Single().Name);
	}

	[Fact]
	public void TheNoticeComesFirstThenTheSignInThenTheStartGuide()
	{
		StartGame();
		Run("wait 40", "click clickStart");
		Assert.True(Shown("gongGao"));
		Run("click closeGongGaoButton", "wait 5");
		Assert.False(Shown("gongGao"));
		// The sign-in pop appears only after the notice is closed.
		Assert.True(Shown("signPop"));
		Run("click closeSignButton");
		Assert.True(Shown("startGameGuide"));
	}

	[Fact]
	public void TheGuideIsNotShownOnceFinished()
	{
		OpenMenu();
		Run("click n115_superMaketButton", "click backButton");
		// A trip to the shop and back finishes the guide, and the flag survives the reopen below.
		Assert.Equal(1, Session.PlayerInfo.IsFinishGuide);

		OpenMenu();
		Assert.False(Shown("startGameGuide"));
		Assert.False(Shown("activityGuide"));
		Assert.False(Shown("luckDrawGuide"));
	}

	[Fact]
	public void TheBackKeyAsksBeforeQuitting()
	{
		OpenMenu();
		Run("key Escape");
		// While the guide is still running, Escape does not bring up the quit panel.
		Assert.False(Shown("quitPanel"));

		Run("click n115_superMaketButton", "click backButton", "key Escape");
		Assert.True(Shown("quitPanel"));
		Run("click consoleQuitButton");
		Assert.False(Shown("quitPanel"));
		// Cancelling the quit panel must not start quitting.
		Assert.False(Application.isQuitting);

		Run("key Escape", "click sureQuitButton", "wait 2");
		Assert.True(Application.isQuitting);
		Application.isQuitting = false;
	}

	[Fact]
	public void TheChallengeShowsItsPlaysLeftOffersTheUnlockForALockedOutfitAndStarts()
	{
		OpenMenu();
		Run("click n115_challengeButtonActivityLevel", "wait 5");
		// The plays-left label shows activity 26004's maximum play count.
		Assert.Contains("challengeHTLLeftTimes: " + ConfigContext.GetInstance().GetActivityById(26004).getMaxPlayTimes(), Run("show"));
		Run("click backButton", "swipe left", "wait 30", "click n115_challengeButtonActivityLevel", "wait 5", "click challengeHTLButton");
		Assert.True(Shown("unClockRole"));
		// With the locked choice the unlock pop opens and no activity is set.
		Assert.Equal(0, Session.NowActivityId);

		Run("click closeUnClockButton", "swipe right", "wait 30", "click n115_challengeButtonActivityLevel", "wait 5", "click challengeHTLButton", "wait 400");
		Assert.Equal("PlayGame", Application.loadedLevelName);
		// After swiping back to the unlocked choice, the challenge loads PlayGame with activity
		// 26004.
		Assert.Equal(26004, Session.NowActivityId);
	}
}
