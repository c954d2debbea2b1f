/// <summary>
/// Dialogue identifiers, numbered consecutively from 32001 to 32008.
/// </summary>
public enum DialogueEnum{
	FeiXingQiDialogue = 32001,
	WoNiuDialogue = 32002,
	ShieldDialogue = 32003,
	CakeDialogue = 32004,
	MagnetDialogue = 32005,
	BossWarStartDialogue = 32006,
	BossWarEndDialogue = 32007,
	DistanceDialogue = 32008
}
