using UnityEngine;

/// <summary>
/// The run's help tip: a label on a background.
/// </summary>
public class TipsBackGroud : MonoBehaviour
{
	public UILabel tipsLabel;

	public void UpdateTipsBackGroudLabel(string text)
	{
		tipsLabel.text = text;
	}
}
