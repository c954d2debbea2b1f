/// <summary>
/// Hero motion states, from IDLE as 0 to DEAD as 4.
/// </summary>
public enum HeroStatus{
	IDLE = 0,
	RUN = 1,
	JUMP = 2,
	DOWN = 3,
	DEAD = 4
}
