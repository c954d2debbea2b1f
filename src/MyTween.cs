/*
 * Coroutine tween that reports a value lerped from start to end by elapsed time, once per frame.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// MyTween缓动动画
/// </summary>
public class MyTween
{
	public static IEnumerator To(float duration, System.Action<float> callback)
	{
		return To(duration, 0f, 1F, callback);
	}
	
	public static IEnumerator To(float duration, float startValue, float endValue, System.Action<float> callback)
	{
		float start = Time.time; // Tween的开始时刻
		float end = duration + start;
		float durationInv = 1 / duration;  // Tween命令的动作持续时刻
		float startMulDurationInv = start / duration;

		float t = Time.time;
        Debug.Log("test003");
		while(t < end)
		{
			t = Time.time;
			// The expression equals (t - start) / duration: with duration 2 and start 10, t = 11
			// gives 0.5, and Lerp clamps it to 0..1.
			callback(Mathf.Lerp(startValue, endValue, t * durationInv - startMulDurationInv));
			yield return null;
		}
	}
}
