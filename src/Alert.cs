using System.Collections;
using UnityEngine;

/// <summary>
/// The one short message of the scene, such as "not enough gold": a new message replaces the one
/// showing. It is made on first use.
/// </summary>
public class Alert : MonoBehaviour
{
	public UILabel alertLabel;

	private static Alert single = null;

	/// <summary>
	/// Shows text for time seconds of real time, so an alert over a paused run goes away too.
	/// </summary>
	public static void ShowSingle(string text, float time)
	{
		if (single == null)
		{
			single = new GameObject("Alert").AddComponent<Alert>();
		}
		single.gameObject.SetActive(true);
		single.alertLabel.text = text;
		single.StopCoroutine("Hide");
		single.StartCoroutine("Hide", time);
	}

	private IEnumerator Hide(float time)
	{
		float endTime = Time.realtimeSinceStartup + time;
		while (Time.realtimeSinceStartup < endTime)
		{
			yield return null;
		}
		gameObject.SetActive(false);
	}
}
