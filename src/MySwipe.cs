using UnityEngine;

/// <summary>
/// One touch swipe: where and when the finger went down and where and when it was last read.
/// </summary>
public class MySwipe {
	public Vector2 start;
	public Vector2 end;
	public float startTime;
	public float endTime;
}
