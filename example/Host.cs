// The host's part: registers the scene builders and the prefabs that carry the game's scripts,
// starts the game-server stand-in, loads the first scene, and turns a player's commands into
// frames, touches, keys, clicks and contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	static GameServer.Server server;
	/// <summary>The game-server stand-in, while the game runs online.</summary>
	public static GameServer.Server Server { get { return server; } }

	/// <summary>Loads the first scene; online, the game-server stand-in runs and the network is reachable.</summary>
	public static void Start(bool online)
	{
		if (online)
		{
			server = new GameServer.Server();
			server.Start();
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
		}
		EngineHost.SetInternetReachable(online);
		LoadingScenes.Register();
		MenuScene.Register();
		PlayGameScene.Register();
		EngineHost.LoadScene("Loading");
	}

	public static void Stop()
	{
		if (server != null) server.Stop();
		server = null;
	}

	/// <summary>
	/// wait N | click NAME [N] | swipe left|right|up|down | key NAME | hit NAME | show. Returns
	/// what the command prints.
	/// </summary>
	public static string Run(string command)
	{
		string[] words = command.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "wait":
				EngineHost.RunFrames(int.Parse(arg));
				return "";
			case "click":
				int space = arg.LastIndexOf(' '), nth;
				if (space > 0 && int.TryParse(arg.Substring(space + 1), out nth))
				{
					string name = arg.Substring(0, space);
					return WithObject(Named(name).ElementAtOrDefault(nth - 1), name, go => EngineHost.Click(go));
				}
				return WithObject(GameObject.Find(arg), arg, go => EngineHost.Click(go));
			case "hit":
				HeroController hero = PlayerSession.getInstance().heroController;
				if (hero == null) return "no hero: not in a run\n";
				// Tiles and items are reused, so the first made of a name may lie anywhere: the nearest is met.
				GameObject nearest = Named(arg).OrderBy(g => Vector3.Distance(g.transform.position, hero.transform.position)).FirstOrDefault();
				return WithObject(nearest, arg, go => EngineHost.Contact(hero.gameObject, go));
			case "key":
				EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
				EngineHost.RunFrame();
				return "";
			case "swipe":
				Swipe(arg);
				return "";
			case "show":
				return Show();
			default:
				return "unknown command: " + words[0] + "\n";
		}
	}

	/// <summary>The active objects of that name, in the scene's order.</summary>
	static IEnumerable<GameObject> Named(string name)
	{
		return EngineHost.SceneObjects().Where(g => g.activeInHierarchy && g.name == name);
	}

	static string WithObject(GameObject go, string name, Action<GameObject> action)
	{
		if (go == null) return "no active object " + name + "\n";
		action(go);
		EngineHost.RunFrame();
		return "";
	}

	/// <summary>A touch that begins in the screen's middle and ends 300 pixels away on the next frame.</summary>
	static void Swipe(string direction)
	{
		Vector2 start = new Vector2(Screen.width / 2f, Screen.height / 2f);
		Vector2 step = direction == "left" ? new Vector2(-300, 0) : direction == "right" ? new Vector2(300, 0)
			: direction == "up" ? new Vector2(0, 300) : new Vector2(0, -300);
		EngineHost.SetTouches(new Touch(0, start, TouchPhase.Began));
		EngineHost.RunFrame();
		EngineHost.SetTouches(new Touch(0, start + step, TouchPhase.Ended) { deltaPosition = step });
		EngineHost.RunFrame();
	}

	/// <summary>The scene's name, then every active label or text mesh that has text, as "object: text".</summary>
	static string Show()
	{
		StringBuilder text = new StringBuilder(Application.loadedLevelName + "\n");
		foreach (GameObject go in EngineHost.SceneObjects().Where(g => g.activeInHierarchy))
		{
			foreach (UILabel label in go.GetComponents<UILabel>())
				if (label.enabled && label.text != "") text.Append(go.name + ": " + label.text + "\n");
			foreach (TextMesh mesh in go.GetComponents<TextMesh>())
				if (mesh.text != "") text.Append(go.name + ": " + mesh.text + "\n");
		}
		return text.ToString();
	}
}
