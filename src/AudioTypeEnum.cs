/// <summary>
/// Maps sound names to explicit ids. Most run from 14039 to 14060, with 14040 skipped, plus
/// UINumberRoll at 14008. The UI entries at the end take 14024 to 14029, with 14026 skipped.
/// </summary>
public enum AudioTypeEnum{
	UINumberRoll = 14008,
	Kick = 14039,
	Water = 14041,
	Iron = 14042,
	Stone = 14043,
	Box = 14044,
	BarrierFall = 14045,
	Win = 14046,
	Fail = 14047,
	RockFall = 14048,
	Run = 14049,
	BossCreateItem = 14050,
	Orangutan = 14051,
	Ox = 14052,
	GameBegin = 14053,
	HTLStartVoice1 = 14054,
	HTLStartVoice2 = 14055,
	BossStart = 14056,
	BossEnd = 14057,
	BossWin = 14058,
	JumpBoy = 14059,
	JumpGirl = 14060,
	UIBotton = 14024,
	UIPlayGame = 14025,
	UICOngtatulation = 14027,
	UIStarFly = 14028,
	UILuckDraw = 14029
}
