/// <summary>
/// Activity identifiers count up from 26001 to 26005, and None is 0.
/// </summary>
public enum ActivityTypeEnum{ 
	LimitRace = 26001,
	GetStar,
	ThirtySeconds,
	HTLChallenge,
	SheerBucket,
	None = 0
}
