/// <summary>
/// Two-way flag, with Consume as 0 and Produce as 1.
/// </summary>
public enum ConsumeAndProduceEnum{
	Consume = 0,
	Produce = 1
}
