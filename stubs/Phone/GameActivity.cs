// Stand-in for the phone's side of the game: its Android activity with the SDKs built in (SMS
// billing, WeChat share, the 360 login, the operator's activity page and exit dialog). The game
// calls it through AndroidJavaObject and it answers through UnityPlayer.UnitySendMessage to the
// "AndroidSDKManager" object. Billing always answers unpaid unless a test sets PhoneSdk.SmsPaid;
// a share answers done; the 360 login answers failure; the exit dialog answers as PhoneSdk.ConfirmExit.
using com.unity3d.player;
using UnityEngine;

namespace Phone
{
	/// <summary>How the phone's user answers. Only tests set these.</summary>
	public static class PhoneSdk
	{
		/// <summary>Whether the SMS billing reports the purchase paid. False: every purchase fails.</summary>
		public static bool SmsPaid { get; set; }
		/// <summary>Whether the user confirms the exit dialog (the game quits) or cancels it.</summary>
		public static bool ConfirmExit { get; set; } = true;
	}

	public class GameActivity
	{
		const string Receiver = "AndroidSDKManager";

		static void Answer(string method, string message)
		{
			Debug.Log("Phone: " + Receiver + "." + method + "(\"" + message + "\")");
			UnityPlayer.UnitySendMessage(Receiver, method, message);
		}

		/// <summary>Asks the operator to bill the pay code by SMS; answers "1" paid or "0" not.</summary>
		public void smsBuyItems(string payCode)
		{
			Debug.Log("Phone: SMS billing of " + payCode);
			Answer("OnSMSBuyFinish", PhoneSdk.SmsPaid ? "1" : "0");
		}

		public void weiChatShare() { Answer("OnShareFinish", "1"); }

		/// <summary>Shares the given part of the screen, in pixels.</summary>
		public void captureScreenAndShare(int x, int y, int width, int height) { Answer("OnShareFinish", "1"); }

		public void onGetSharePrizeFinish() { Debug.Log("Phone: share prize taken"); }

		public void game360Login() { Answer("OnGame360LoginFinish", "0"); }

		public void showActive() { Debug.Log("Phone: the activity page is shown"); }

		public void smsExit() { Answer("OnSMSExit", PhoneSdk.ConfirmExit ? "1" : "0"); }
	}
}
