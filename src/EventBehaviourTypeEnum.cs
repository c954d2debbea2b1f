/// <summary>
/// Two values, with Consume as 0 and Produce as 1 by declaration order.
/// </summary>
public enum EventBehaviourTypeEnum{
	Consume,
	Produce
}
