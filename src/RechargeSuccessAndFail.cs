/// <summary>
/// Recharge result, with Successed as 0 and Failure as 1.
/// </summary>
public enum RechargeSuccessAndFail{
	Successed = 0,
	Failure = 1
}
