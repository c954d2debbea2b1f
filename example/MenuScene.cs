using UnityEngine;

public static class MenuScene
{
	public static void Register()
	{
		EngineHost.RegisterScene("Menu", () => { });
	}
}
