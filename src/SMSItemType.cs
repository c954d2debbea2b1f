/// <summary>
/// SMS pay codes of the purchases that are not recharge packs; numeric, since callers int.Parse
/// them.
/// </summary>
public class SMSItemType {
	public const string RELIVE = "101";
	public const string SUPER_RELIVE = "102";
	public const string FULL_LEVEL = "103";
	public const string MYY_BAG = "104";
	public const string NEWPLAYER = "105";
	public const string WISH = "106";
	public const string UNLOCK_XYY = "107";
	public const string Special_Foreigntrade = "108";
	public const string Master_Present = "109";
	public const string Master_NewInvent = "110";
}
