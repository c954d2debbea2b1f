/// <summary>
/// Camera movement modes numbered 0 to 26 by declaration order. Most modes pair with an Over member
/// listed next to or near them.
/// </summary>
public enum CameraMoveType{
	Normal,
	Ramp,
	RampOver,
	Spiral,
	SpiralOver,
	Arc,
	Wing,
	WingOver,
	CableWay,
	CableWayOver,
	RampSheepCountry,
	RampSheepCountryMiddle,
	RampSheepCountryLeft,
	RampOverSheepCountry,
	Activity,
	ArchedDoor,
	TransitionA,
	TransitionB,
	TransitionBOver,
	TransitionAOver,
	FeixingQi,
	FeixingQiOver,
	FlyCraft,
	FlyCraftOver,
	FloorA,
	FloorB,
	FloorC
}
