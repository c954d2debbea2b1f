/*
 * Checks skill upgrades on hero 1001: their prices, the level after a restart and the effect in a
 * run, plus refusals for short gold, an unpaid full-level buy and a skill already at its top
 * level.
 */
using Xunit;

public class MenuUpgradeTests : MenuTest
{
	[Fact]
	public void ASkillIsUpgradedForItsPriceKeptAfterARestartAndAppliedToTheRun()
	{
		OpenMenu();
		Run("click n115_unlockButton", "wait 5");
		string shown = Run("show");
		Assert.Contains("heroLevelLabel: 1", shown);
		Assert.Contains("skillName1: 吸尘器", shown);
		Assert.Contains("skillLv1: 0", shown);
		Assert.Contains("skillPrice1: 1000", shown);

		Run("click skillButton1", "wait 2");
		// Level 1 costs 1000 gold: 3000 becomes 2000, and the next level is priced at 2000.
		Assert.Equal(2000, Count(Session.GoldCoinItemId));
		shown = Run("show");
		Assert.Contains("skillLv1: 1", shown);
		Assert.Contains("skillPrice1: 2000", shown);

		OpenMenu();
		Assert.Equal(1, Session.GetHeroModelById(1001).MagentLv);
		Run("click StartGameHandlerMenu", "wait 2");
		// One magnet level makes the run's magnet time 1.1.
		Assert.Equal(1.1, Session.GetHeroModelById(1001).MagentTime, 3);
	}

	[Fact]
	public void ShortGoldAFullSkillAndTheUnpaidFullLevelChangeNothing()
	{
		OpenMenu();
		Run("click upgardeMenu", "wait 30");
		// This leaves 500 gold, too little for skill 0, so its level stays 0.
		Session.SaveItemCount(Session.GoldCoinItemId, -2500);
		Run("click skillButton0", "wait 2");
		Assert.Equal(0, Session.GetHeroModelById(1001).ShieldLv);
		Assert.Equal(500, Count(Session.GoldCoinItemId));
		Assert.Contains("alertLabel: 充值失败", Run("show"));

		Run("click fullLvButton", "wait 2");
		Assert.Equal(1, Session.GetHeroModelById(1001).Level);

		// 500 + 30500 = 31000 gold pays for exactly the five levels of skill 3. The sixth click
		// finds it full and alerts.
		Session.SaveItemCount(Session.GoldCoinItemId, 30500);
		for (int i = 0; i < 6; i++) Run("click skillButton3", "wait 2");
		Assert.Equal(5, Session.GetHeroModelById(1001).ScoreAdditionLv);
		Assert.Equal(0, Count(Session.GoldCoinItemId));
		string shown = Run("show");
		Assert.Contains("skillPrice3: 满级", shown);
		Assert.Contains("alertLabel: 已经满级", shown);
	}
}
