using UnityEngine;
using System;
using System.Collections;
using System.Text.Json;

/// <summary>
/// The game server's calls over WWW, keyed by the phone's id: the login at start-up, the logout
/// that backs the player's data up on the server, the GM reset, the recharge reports and the
/// nickname. A plain object, so its requests run as coroutines of LoadingController, which lives
/// through every scene. Callers wait for GetIsBusy before the next request.
/// </summary>
public class LoginProxy {

	private bool isBusy = false;
	private bool isNowRecharge = false;

	public bool GetIsBusy() {
		return isBusy;
	}

	/// <summary>True while a recharge report is on its way to the server.</summary>
	public bool GetIsNowRecharge() {
		return isNowRecharge;
	}

	/// <summary>
	/// A new player is registered and goes on as after any login (OnPlayerLogin); a known one gets
	/// the data the server backed up and its GM flag, which LoadingController.SyncData applies
	/// (OnDownloadBackdata). No answer means the game goes on with its local data.
	/// </summary>
	public void Login(string url) {
		WWWForm form = NewForm();
		form.AddField("name", PlayerSession.getInstance().PlayerInfo.PlayerName.ToString());
		Send(url, "login", form, delegate(WWW www) {
			if (www.error != null) {
				LoadingController.Instance.OnDownloadBackdata(false);
				return;
			}
			JsonElement data = JsonDocument.Parse(www.text).RootElement;
			PlayerSession ps = PlayerSession.getInstance();
			ps.isCanLogOut = true;
			if (data.GetProperty("isNew").GetBoolean()) {
				LoadingController.Instance.OnPlayerLogin();
				return;
			}
			ps.isGM = data.GetProperty("isGM").GetBoolean();
			ps.netWorkPlayerName = data.GetProperty("name").GetString();
			ps.netWorkGoldCount = data.GetProperty("gold").GetInt32();
			ps.netWorkDiamondCount = data.GetProperty("diamond").GetInt32();
			ps.netWorkMaxCount = data.GetProperty("maxCount").GetInt32();
			LoadingController.Instance.OnDownloadBackdata(true);
		});
	}

	/// <summary>Backs the player's name, gold, diamonds and top score up on the server.</summary>
	public void Logout(string url) {
		PlayerSession ps = PlayerSession.getInstance();
		WWWForm form = NewForm();
		form.AddField("name", ps.PlayerInfo.PlayerName.ToString());
		form.AddField("gold", ps.GetItemModelById(ps.GoldCoinItemId).getCount().ToString());
		form.AddField("diamond", ps.GetItemModelById(ps.DiamondItemId).getCount().ToString());
		form.AddField("maxCount", ps.PlayerInfo.MaxCount.ToString());
		Send(url, "logout", form, null);
	}

	/// <summary>Tells the server the GM data has been taken, so it is not applied again.</summary>
	public void ResetGM(string url) {
		Send(url, "resetgm", NewForm(), null);
	}

	public void UpLoadRechargeInfo(string url, int rechargeId, string rechargeTime, int isSuccess) {
		WWWForm form = NewForm();
		form.AddField("rechargeId", rechargeId);
		form.AddField("time", rechargeTime);
		form.AddField("isSuccess", isSuccess);
		isNowRecharge = true;
		Send(url, "recharge", form, delegate(WWW www) {
			isNowRecharge = false;
		});
	}

	public void UpdateNickName(string url, string userName) {
		WWWForm form = NewForm();
		form.AddField("name", userName);
		Send(url, "nickname", form, null);
	}

	private WWWForm NewForm() {
		WWWForm form = new WWWForm();
		form.AddField("id", SystemInfo.deviceUniqueIdentifier);
		return form;
	}

	private void Send(string url, string action, WWWForm form, Action<WWW> answer) {
		isBusy = true;
		LoadingController.Instance.StartCoroutine(Request(url.TrimEnd('/') + "/" + action, form, answer));
	}

	/// <summary>A failed call other than the login is only logged; the game goes on.</summary>
	private IEnumerator Request(string url, WWWForm form, Action<WWW> answer) {
		WWW www = new WWW(url, form);
		yield return www;
		isBusy = false;
		if (www.error != null) {
			Debug.Log(url + " failed: " + www.error);
		}
		if (answer != null) {
			answer(www);
		}
	}
}
