/// <summary>
/// Game tag.
/// 游戏层级tag
/// </summary>
public enum GameTagEnum{
	/// <summary>
	/// Values run from 0 to 17 without gaps. Rabbit is the only mixed-case name among the
	/// upper-case tags.
	/// </summary>
	HERO= 0,
	GAMEPLAY = 1,
	GAMEPLAYPANELCONTROLLER = 2,
	MAP = 3,
	GOLDCOIN = 4,
	RELIVEPOINT = 5,
	PAPERAIRPLANE = 6,
	MAGNET = 7,
	INVINCIBLE = 8,
	SHIELD = 9,
	CLOCKWORK = 10,
	CAKE = 11,
	SPAWN = 12,
	SELECTHERO = 13,
	LOADING = 14,
	WING = 15,
	WONIU = 16,
	Rabbit = 17
}
