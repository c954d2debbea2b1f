using UnityEngine;

/// <summary>
/// The challenge level's victory pop: the prize plates flash round (AnimationEvent counts the laps)
/// until one is chosen.
/// </summary>
public class ActivitySuccessPanel : MonoBehaviour
{
	/// <summary>
	/// Laps the flashing has made before a prize was chosen.
	/// </summary>
	public int circleTimes;

	public bool haveSelectPrize;

	/// <summary>
	/// Each showing draws anew.
	/// </summary>
	private void OnEnable()
	{
		circleTimes = 0;
		haveSelectPrize = false;
	}
}
