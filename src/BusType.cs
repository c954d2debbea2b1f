/// <summary>
/// Two bus kinds, with Static as 0 and Dynamic as 1.
/// </summary>
public enum BusType {
	Static = 0,
	Dynamic = 1	
}
