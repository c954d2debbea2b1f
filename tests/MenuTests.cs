/*
 * Gives menu tests a shared way in: a fresh start taken through the notice and the sign-in pop, a
 * check for whether an object is shown, a tap on the first matching row, and console capture.
 * MenuTests then checks the hero carousel, locked heroes, unlocking heroes for gold and outfits
 * for pieces.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu reached as a player reaches it: start, tap to start, close the notice and the sign-in.</summary>
public abstract class MenuTest : GameTest
{
	protected void OpenMenu(bool online = false)
	{
		StartGame(online);
		// The waits let the loading scene and each pop settle before the next click.
		Run("wait 40", "click clickStart", "click closeGongGaoButton", "wait 5", "click closeSignButton", "wait 5");
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so a hidden object counts as not shown.
	/// </summary>
	protected static bool Shown(string name) { return GameObject.Find(name) != null; }

	/// <summary>The first shown row of this kind that matches, its button tapped as the player taps it.</summary>
	protected static void Tap<T>(Func<T, bool> row, Func<T, Component> button) where T : Component
	{
		// Searches only active scene objects, and First throws when no row matches, which fails
		// the test. The frame run afterwards lets the click take effect before the next check.
		T found = EngineHost.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).First(c => c != null && row(c));
		EngineHost.Click(button(found).gameObject);
		EngineHost.RunFrame();
	}

	/// <summary>What the commands write to the console, DataEye's lines among it.</summary>
	protected string Console(params string[] commands)
	{
		// Console output is put back in the finally block, even when a command throws.
		TextWriter old = System.Console.Out;
		StringWriter text = new StringWriter();
		System.Console.SetOut(text);
		try { Run(commands); }
		finally { System.Console.SetOut(old); }
		return text.ToString();
	}
}

public class MenuTests : MenuTest
{
	[Fact]
	public void MenuShowsWealthAndTitleAndTheCarouselTurnsByClickAndSwipe()
	{
		OpenMenu();
		string shown = Run("show");
		// A fresh player holds 3000 gold and 0 diamonds and wears the default title's icon.
		Assert.Contains("goldCoinLabel: 3000", shown);
		Assert.Contains("diamondLabel: 0", shown);
		Assert.Equal(ConfigContext.GetInstance().GetAchieveById(MyParameter.moRenAchieveModelId).getAchieveIcon(),
			GameObject.Find("n115_playerTitleSprite").GetComponent<UISprite>().spriteName);
		Assert.True(Shown("MainMenuPanel/luckDrawRedPoint"));
		Assert.Equal(1001, Session.selectHeroId);

		Run("swipe left", "wait 150");
		// Swiping left moves the carousel from hero 1001 to 1002.
		Assert.Equal(1002, Session.selectHeroId);
		// The first hero's idle steps stop with it, and a quick turn and back lays one row of outfits.
		Assert.False(GameObject.Find("herosParent").GetComponentsInChildren<HeroInfo>().Single(h => h.Id == 1002).GetComponent<Animator>().GetBool("isDisplay1Over"));
		Run("swipe right", "wait 1", "swipe left", "wait 30");
		// After a quick turn and back, there is one shown outfit icon for each outfit of the
		// selected hero.
		Assert.Equal(ConfigContext.GetInstance().GetHeroByID(Session.selectHeroId).getClothesList().Count, EngineHost.SceneObjects().Count(g => g.activeInHierarchy && g.GetComponent<ClothesIconUI>() != null));
		Run("click 3", "wait 30");
		// Clicking slot 3 selects 1005, and a swipe right from there goes to 1003.
		Assert.Equal(1005, Session.selectHeroId);
		Run("swipe right", "wait 30");
		Assert.Equal(1003, Session.selectHeroId);
	}

	[Fact]
	public void TheCarouselStaysWhileAPopIsOpen()
	{
		OpenMenu();
		Run("click n115_superMaketButton", "swipe left", "wait 5");
		// With the shop pop open, the swipe does not move the carousel.
		Assert.Equal(1001, Session.selectHeroId);
		// Opened again, the pop's close button still closes it once a click.
		Run("click backButton", "click n115_superMaketButton");
		// Reopening the pop must not add a second click handler to its close button.
		Assert.Single(UIEventListener.Get(GameObject.Find("backButton")).onClick.GetInvocationList());
	}

	[Fact]
	public void ALockedHeroCannotStartARun()
	{
		OpenMenu();
		Run("swipe left", "wait 30", "click StartGameHandlerMenu", "wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Starting with the locked hero 1002 keeps the Menu scene loaded and offers the unlock.
		Assert.True(Shown("unClockRole"));
	}

	[Fact]
	public void AHeroIsUnlockedForItsPriceAndStaysUnlocked()
	{
		OpenMenu();
		// Adding 17000 to 3000 gives 20000, the whole price of hero 1003, so 0 is left afterwards.
		Session.SaveItemCount(Session.GoldCoinItemId, 17000);
		Run("click 2", "wait 30");
		Assert.Contains("n115_unlockLabel: 解锁", Run("show"));
		Run("click n115_unlockButton", "wait 2");
		Assert.Equal(0, Count(Session.GoldCoinItemId));
		Assert.Equal(1, Session.GetHeroModelById(1003).IsUnLock);
		Assert.True(Shown("showHeroUnlockSuccess"));
		Run("click sureButton");
		// Once unlocked, the same button offers an upgrade instead.
		Assert.Contains("n115_unlockLabel: 升级", Run("show"));

		StartGame();
		Run("wait 5");
		// After a restart the unlock is read back from saved data.
		Assert.Equal(1, Session.GetHeroModelById(1003).IsUnLock);
	}

	[Fact]
	public void AHeroIsNotUnlockedWhenGoldIsShort()
	{
		OpenMenu();
		Run("click 3", "wait 30", "click n115_unlockButton", "wait 2");
		Assert.Equal(3000, Count(Session.GoldCoinItemId));
		Assert.Equal(0, Session.GetHeroModelById(1005).IsUnLock);
		Assert.Contains("alertLabel: 充值失败", Run("show"));
	}

	[Fact]
	public void AnOutfitIsWornAndUnlockedForItsPieces()
	{
		OpenMenu();
		Run("wait 10", "click ClothesIcon(Clone) 3", "wait 30");
		// Tapping the fourth outfit icon makes hero 1001 wear outfit 2003.
		Assert.Equal(2003, Session.GetHeroModelById(1001).NowSelectClothesId);
		Assert.Contains(GameObject.Find("herosParent").GetComponentsInChildren<HeroInfo>(), h => h.clothesId == 2003);
		Assert.Contains("n115_unlockLabel: 解锁", Run("show"));

		Run("click n115_unlockButton");
		Assert.Equal(0, Session.GetClothesModelById(2003).IsUnLock);
		// With no pieces the unlock is refused with a not-enough-stars alert.
		Assert.Contains("alertLabel: 星星不足", Run("show"));

		Session.SaveItemCount(MyParameter.shouHuaId, 10);
		Run("click n115_unlockButton");
		Assert.Equal(1, Session.GetClothesModelById(2003).IsUnLock);
		// Ten pieces pay for the outfit and are all spent.
		Assert.Equal(0, Count(MyParameter.shouHuaId));
	}
}
