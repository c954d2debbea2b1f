using UnityEngine;

/// <summary>
/// Notifications by name: the enum member is the name of the method its receivers have, and each
/// route reaches one part of the game. Where no receiver has the method nothing happens.
/// </summary>
public static class NotifyUtil
{
	/// <summary>
	/// The NGUI root of a scene with screens; the menu's and the run's panels are under it.
	/// </summary>
	public const string UI_ROOT = "UI Root";

	/// <summary>
	/// To every active UI panel (GameBasePanel) under the UI root: the menu, the hero carousel,
	/// the shop and achievement lists, the run's HUD.
	/// </summary>
	public static void SendNotifyToUI(GamePlayPanelEnum type, object arg = null)
	{
		foreach (GameBasePanel panel in GameObject.Find(NotifyUtil.UI_ROOT).GetComponentsInChildren<GameBasePanel>())
		{
			panel.SendMessage(type.ToString(), arg, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// To the run's GamePlayPanelController, which passes most of them on to its panel.
	/// </summary>
	public static void SendNotifyToGamePlayPanelController(GamePlayPanelControllerEnum type, object arg)
	{
		GamePlayPanelController.getInstance().SendMessage(type.ToString(), arg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// To the run's map controller.
	/// </summary>
	public static void SendNotifyToLogic(MapControllerEnum type, object arg)
	{
		PlayerSession.getInstance().mapController.SendMessage(type.ToString(), arg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// To the run's item controller.
	/// </summary>
	public static void SendNotifyToLogic(ItemControllerEnum type, object arg)
	{
		PlayerSession.getInstance().itemController.SendMessage(type.ToString(), arg, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// To the hero's object: its HeroController and HeroMoveController.
	/// </summary>
	public static void SendNotifyToHero(HeroControllerEnum type, object arg)
	{
		PlayerSession.getInstance().heroController.SendMessage(type.ToString(), arg, SendMessageOptions.DontRequireReceiver);
	}
}
