/*
 * Checks buying in the shop, the tools popup, SMS recharge and the gift bag, the award popup's
 * tabs and the luck draw's prize picture. SMS payment is switched on only inside try blocks, and
 * the finally resets it so a failed assertion cannot leave later tests paying.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuShopTests : MenuTest
{
	[Fact]
	public void ShopSellsForGoldAndRefusesWithAnAlertWhenGoldRunsShort()
	{
		OpenMenu();
		// The console capture must show the bought item's name and the DataEye tracking lines.
		string log = Console("click n115_superMaketButton", "wait 3", "click buyToolsButton");
		Assert.Contains("飞行器", log);
		Assert.Contains("DataEye", log);
		// One wing costs 500 gold: 3000 becomes 2500.
		Assert.Equal(2500, Count(Session.GoldCoinItemId));
		Assert.Equal(1, Count(Session.WingtItemId));
		Assert.Contains("alertLabel: 购买成功", Run("show"));

		for (int i = 0; i < 5; i++) Run("click buyToolsButton");
		// Five more buys spend the last 2500 gold, leaving 6 wings and 0 gold.
		Assert.Equal(0, Count(Session.GoldCoinItemId));
		Run("click buyToolsButton", "wait 2");
		Assert.Equal(6, Count(Session.WingtItemId));
		Assert.Equal(0, Count(Session.GoldCoinItemId));
		// A buy with 0 gold is refused with an alert, and the wing count stays at 6.
		Assert.Contains("alertLabel: 充值失败", Run("show"));

		Run("click buyToolsButton", "wait 2");
		Assert.Equal(6, Count(Session.WingtItemId));
	}

	[Fact]
	public void ShopSellsForDiamondsFromTheToolsPopup()
	{
		OpenMenu();
		Session.SaveItemCount(Session.DiamondItemId, 10);
		Run("click toolsMenu", "wait 3", "click buyToolsButton 4");
		// The fourth tool costs exactly the 10 diamonds, giving one double-gold item.
		Assert.Equal(0, Count(Session.DiamondItemId));
		Assert.Equal(1, Count(Session.DoubleGoldCoinItemId));
		// The popup's fourth Item row shows the new count.
		Assert.Equal("1", GameObject.Find("ItemPopupPanel(Clone)").GetComponentsInChildren<Item>()[3].count.text);
	}

	[Fact]
	public void RechargeBySmsIsRefusedUnpaidAndCreditedWhenPaid()
	{
		OpenMenu(online: true);
		Run("click n115_rechargeButton", "wait 3", "click buyButton", "click awardButton", "wait 10");
		// Unpaid, the recharge leaves diamonds at 0 and gold at 3000 and shows the failure alert.
		Assert.Equal(0, Count(Session.DiamondItemId));
		Assert.Equal(3000, Count(Session.GoldCoinItemId));
		Assert.Contains("alertLabel: 充值失败", Run("show"));

		Phone.PhoneSdk.SmsPaid = true;
		try
		{
			string log = Console("click buyButton", "wait 30");
			// Paid, the recharge credits 20 diamonds, updates the label and records a successful
			// recharge on the server.
			Assert.Equal(20, Count(Session.DiamondItemId));
			Assert.Contains("diamondLabel: 20", Run("show"));
			Assert.Contains("DataEye", log);
			Assert.Equal(1, Host.Server.Players.Values.Single().Recharges.Last().IsSuccess);

			Run("click awardButton", "wait 2");
			// The award button adds 10 diamonds and 2000 gold, then its pop closes.
			Assert.Equal(30, Count(Session.DiamondItemId));
			Assert.Equal(5000, Count(Session.GoldCoinItemId));
			Assert.False(Shown("teShuYouHuiLiBao"));
		}
		finally { Phone.PhoneSdk.SmsPaid = false; }
	}

	[Fact]
	public void GiftBagBySmsIsRefusedUnpaidAndCreditedWhenPaid()
	{
		OpenMenu();
		Run("click n115_xinShouLiBaoButton", "click awardButton", "wait 2");
		Assert.Equal(0, Count(Session.ShieldItemId));
		Assert.Equal(3000, Count(Session.GoldCoinItemId));

		Phone.PhoneSdk.SmsPaid = true;
		try
		{
			Run("click n115_xinShouLiBaoButton", "click awardButton", "wait 2");
			// Paid, the gift bag gives 5 shields and 2000 gold, then its pop closes.
			Assert.Equal(5, Count(Session.ShieldItemId));
			Assert.Equal(5000, Count(Session.GoldCoinItemId));
			Assert.False(Shown("xinShouDaLiBao"));
		}
		finally { Phone.PhoneSdk.SmsPaid = false; }
	}

	[Fact]
	public void TheAwardPopupSwitchesTabsAndCloses()
	{
		OpenMenu();
		Run("click bargainGiftButton", "wait 20");
		Assert.True(Shown("AchieveListPanel(Clone)"));
		Run("click ranklistButton");
		Assert.True(Shown("RankingListPanel(Clone)"));
		// Switching to the ranking tab replaces the achievement panel and marks its own button as
		// selected.
		Assert.False(Shown("AchieveListPanel(Clone)"));
		Assert.Equal("RanklistSelected", GameObject.Find("ranklistButton").GetComponent<UISprite>().spriteName);
		Run("click closeMenu");
		Assert.False(Shown("AwardPopupPanel(Clone)"));
	}

	[Fact]
	public void TheLuckDrawShowsThePrizesPicture()
	{
		OpenMenu();
		Run("click n115_superMaketButton", "click luckDrawTab", "click openGoldBoxButton", "wait 30");
		// Exactly one child of the prize list is shown after a draw.
		Assert.Single(GameObject.Find("prizeListGameObjcet").transform.Cast<Transform>(), p => p.gameObject.activeInHierarchy);
	}
}
