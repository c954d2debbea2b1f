// Runs the game as the example does, afresh for each test: its own saved data, a new engine state
// and the game's singletons cleared, as if the program had just been started.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly string prefsFile = Path.GetTempFileName();

	protected GameTest()
	{
		File.Delete(prefsFile);
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefsFile);
	}

	/// <summary>Starts the program: the Loading scene, with the game server and network or without.</summary>
	protected void StartGame(bool online = false)
	{
		Host.Stop();
		EngineHost.Reset();
		PlayerPrefs.Reload();
		foreach (Type t in typeof(PlayerSession).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType == t && !f.IsInitOnly && !f.IsLiteral) f.SetValue(null, null);
		Host.Start(online);
	}

	/// <summary>Runs the example's commands; returns what they print.</summary>
	protected string Run(params string[] commands)
	{
		return string.Concat(commands.Select(Host.Run));
	}

	protected static PlayerSession Session { get { return PlayerSession.getInstance(); } }

	protected static int Count(int itemId) { return Session.GetItemModelById(itemId).getCount(); }

	public void Dispose()
	{
		Host.Stop();
		Exception[] thrown = EngineHost.Exceptions.ToArray();
		EngineHost.Reset();
		File.Delete(prefsFile);
		Assert.Empty(thrown);
	}
}
