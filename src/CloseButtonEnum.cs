/// <summary>
/// Eight button identifiers, numbered 0 to 7 in declaration order.
/// </summary>
public enum CloseButtonEnum{
	CloseButton,
	CloseExplainTipsButton,
	CloseSignButton,
	CloseUnClockButton,
	ClickStart,
	CloseSettingButton,
	CloseGongGaoButton,
	GongGaoButton
}
