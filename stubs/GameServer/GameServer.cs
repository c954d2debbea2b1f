// Stand-in for the game's login server: an HTTP server on this machine (System.Net.HttpListener on
// the loopback address) that keeps its players in memory. Each call is a POST of form fields with
// the phone's id, answered with a small JSON object:
//   /login    id, name                        -> isNew, isGM, name, gold, diamond, maxCount (a new id is registered)
//   /logout   id, name, gold, diamond, maxCount -> ok (the player's data is backed up)
//   /resetgm  id                              -> ok (the GM flag is cleared)
//   /recharge id, rechargeId, time, isSuccess -> ok (the recharge is recorded)
//   /nickname id, name                        -> ok
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace GameServer
{
	public class PlayerRecord
	{
		public string Id;
		public string Name;
		public int Gold, Diamond, MaxCount;
		/// <summary>Set by an operator: the server's data replaces the phone's at the next login.</summary>
		public bool IsGM;
		public readonly List<RechargeRecord> Recharges = new List<RechargeRecord>();
	}

	public class RechargeRecord
	{
		public int RechargeId, IsSuccess;
		public string Time;
	}

	public class Server
	{
		HttpListener listener;
		readonly int port;

		/// <summary>The players by id. Lock it while the server runs.</summary>
		public readonly Dictionary<string, PlayerRecord> Players = new Dictionary<string, PlayerRecord>();

		/// <summary>A server on this port, or on a free one if 0.</summary>
		public Server(int port = 0) { this.port = port; }

		/// <summary>The address for GAME_SERVER_URL, set once started.</summary>
		public string Url { get; private set; }

		public void Start()
		{
			int p = port;
			if (p == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				p = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Url = "http://" + IPAddress.Loopback + ":" + p;
			listener = new HttpListener();
			listener.Prefixes.Add(Url + "/");
			listener.Start();
			Task.Run(Serve);
		}

		public void Stop() { listener.Close(); }

		async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				string reply;
				lock (Players) reply = Handle(ctx.Request.Url.AbsolutePath.Trim('/'), ReadForm(ctx.Request));
				byte[] body = Encoding.UTF8.GetBytes(reply ?? "");
				ctx.Response.StatusCode = reply == null ? 404 : 200;
				ctx.Response.ContentType = "application/json";
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		}

		static Dictionary<string, string> ReadForm(HttpListenerRequest request)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
			foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split('=', 2);
				form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
			}
			return form;
		}

		string Handle(string action, Dictionary<string, string> f)
		{
			string id;
			if (!f.TryGetValue("id", out id)) return null;
			PlayerRecord p;
			Players.TryGetValue(id, out p);
			if (action == "login")
			{
				bool isNew = p == null;
				if (isNew) Players[id] = p = new PlayerRecord { Id = id, Name = f.GetValueOrDefault("name", "") };
				return JsonSerializer.Serialize(new { isNew, isGM = p.IsGM, name = p.Name, gold = p.Gold, diamond = p.Diamond, maxCount = p.MaxCount });
			}
			if (p == null) return "{\"ok\":false}";
			switch (action)
			{
				case "logout":
					p.Name = f["name"];
					p.Gold = int.Parse(f["gold"]);
					p.Diamond = int.Parse(f["diamond"]);
					p.MaxCount = int.Parse(f["maxCount"]);
					break;
				case "resetgm":
					p.IsGM = false;
					break;
				case "recharge":
					p.Recharges.Add(new RechargeRecord { RechargeId = int.Parse(f["rechargeId"]), Time = f["time"], IsSuccess = int.Parse(f["isSuccess"]) });
					break;
				case "nickname":
					p.Name = f["name"];
					break;
				default:
					return null;
			}
			return "{\"ok\":true}";
		}
	}
}
