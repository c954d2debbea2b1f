// Stand-in for the DataEye analytics SDK: DCEvent (custom events), DCCoin (virtual coins gained
// and lost), DCItem (items bought, got and used) and DCVirtualCurrency (real payments). Nothing is
// sent anywhere: each call writes one line to the console.
using System;
using System.Collections.Generic;
using System.Linq;

public static class DCEvent
{
	public static void onEvent(string id) { DataEyeLog.Write("DCEvent.onEvent", id); }
	public static void onEvent(string id, string label) { DataEyeLog.Write("DCEvent.onEvent", id, label); }
	public static void onEvent(string id, Dictionary<string, string> map)
	{
		DataEyeLog.Write("DCEvent.onEvent", id, "{" + string.Join(", ", map.Select(kv => kv.Key + "=" + kv.Value)) + "}");
	}
}

public static class DCCoin
{
	public static void gain(string reason, string coinType, long gain, long total)
	{
		DataEyeLog.Write("DCCoin.gain", reason, coinType, gain, total);
	}
	public static void lost(string reason, string coinType, long lost, long total)
	{
		DataEyeLog.Write("DCCoin.lost", reason, coinType, lost, total);
	}
}

public static class DCItem
{
	public static void buy(string itemId, string itemType, int itemCount, long virtualCurrency, string currencyType, string reason)
	{
		DataEyeLog.Write("DCItem.buy", itemId, itemType, itemCount, virtualCurrency, currencyType, reason);
	}
	public static void get(string itemId, string itemType, int itemCount, string reason)
	{
		DataEyeLog.Write("DCItem.get", itemId, itemType, itemCount, reason);
	}
	public static void consume(string itemId, string itemType, int itemCount, string reason)
	{
		DataEyeLog.Write("DCItem.consume", itemId, itemType, itemCount, reason);
	}
}

public static class DCVirtualCurrency
{
	public static void paymentSuccess(string orderId, double amount, string currencyType, string paymentType)
	{
		DataEyeLog.Write("DCVirtualCurrency.paymentSuccess", orderId, amount, currencyType, paymentType);
	}
}

static class DataEyeLog
{
	/// <summary>One line: "DataEye" then the call and its arguments.</summary>
	internal static void Write(string call, params object[] args)
	{
		Console.WriteLine("DataEye " + call + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")");
	}
}
