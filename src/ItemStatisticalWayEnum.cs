/// <summary>
/// Statistics modes: Buy is 0, Get is 1, Consume is 2.
/// </summary>
public enum ItemStatisticalWayEnum {
	Buy = 0,
	Get = 1,
	Consume = 2
}
