using UnityEngine;

/// <summary>
/// On the run's panel: the wing and double star buttons are offered at the start of the run for a
/// few seconds only, then hidden; each can be used once a run.
/// </summary>
public class FlashStarAndWing : MonoBehaviour
{
	public float showTime = 6f;

	public void ShowFlashStarAndWingButton()
	{
		GamePlayPanel panel = GetComponent<GamePlayPanel>();
		panel.wingButton.gameObject.SetActive(true);
		panel.doubleGoldCoinButton.gameObject.SetActive(true);
		Invoke("HideFlashStarAndWingButton", showTime);
	}

	private void HideFlashStarAndWingButton()
	{
		GamePlayPanel panel = GetComponent<GamePlayPanel>();
		panel.wingButton.gameObject.SetActive(false);
		panel.doubleGoldCoinButton.gameObject.SetActive(false);
	}
}
