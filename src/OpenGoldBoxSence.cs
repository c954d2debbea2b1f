/// <summary>
/// Gold box opening contexts, explicitly numbered 0 to 3.
/// </summary>
public enum OpenGoldBoxSence{
	MainMenu = 0,
	GamePlay = 1,
	Free = 2,
	LuckDraw = 3
}
