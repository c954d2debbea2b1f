using UnityEngine;

public static class PlayGameScene
{
	public static void Register()
	{
		EngineHost.RegisterScene("PlayGame", () => { });
	}
}
