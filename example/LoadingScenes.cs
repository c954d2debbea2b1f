// The loading scenes: Loading (the first scene: start-up, then the menu; its LoadingController
// object, kept through every scene, carries the game's lasting controllers) and LoadScenePro (the
// tips and progress shown while a level loads). LoadScene is the same loading screen.
using UnityEngine;

public static class LoadingScenes
{
	public static void Register()
	{
		EngineHost.RegisterScene("Loading", () => Build.Activate(
			Build.Root("LoadingController", typeof(LoadingController), typeof(AchievementController),
				typeof(DailyQuestController), typeof(DataEyeEvent)),
			Build.Root("Loading", typeof(Loading))));
		EngineHost.RegisterScene("LoadScenePro", LoadingPro);
		EngineHost.RegisterScene("LoadScene", LoadingPro);
	}

	static void LoadingPro()
	{
		Build.Activate(Build.Root("LoadingPro", typeof(LoadingPro)));
	}
}
