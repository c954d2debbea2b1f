// Stand-in for EasyTouch's swipe events. Each frame (EngineHost.InputStep) it reads the engine
// stand-in's touches: a touch that has moved at least minSwipeLength pixels from where it began
// is a swipe, announced by On_SwipeStart and then On_Swipe on each frame it moves, and closed by
// On_SwipeEnd when it ends. A touch that begins in one frame and ends far away in a later one
// raises all three as it ends. The Gesture says the swipe's main direction on screen.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class EasyTouch
{
	public enum SwipeType { None, Left, Right, Up, Down }
	public delegate void SwipeHandler(Gesture gesture);

	public static event SwipeHandler On_SwipeStart;
	public static event SwipeHandler On_Swipe;
	public static event SwipeHandler On_SwipeEnd;

	/// <summary>How far, in pixels, a touch must move before it counts as a swipe.</summary>
	public static float minSwipeLength = 20f;

	class Finger
	{
		public Vector2 start;
		public bool swiping;
	}

	static readonly Dictionary<int, Finger> fingers = new Dictionary<int, Finger>();

	static EasyTouch() { EngineHost.InputStep += Step; }

	static void Step()
	{
		foreach (Touch touch in Input.touches)
		{
			Finger finger;
			if (touch.phase == TouchPhase.Began || !fingers.TryGetValue(touch.fingerId, out finger))
			{
				finger = new Finger { start = touch.position };
				fingers[touch.fingerId] = finger;
			}
			bool ends = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
			if (ends) fingers.Remove(touch.fingerId);
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary) continue;

			Gesture gesture = new Gesture(touch.fingerId, finger.start, touch.position);
			if (!finger.swiping && (touch.position - finger.start).magnitude >= minSwipeLength && touch.phase != TouchPhase.Canceled)
			{
				finger.swiping = true;
				Raise(On_SwipeStart, gesture);
				Raise(On_Swipe, gesture);
			}
			else if (finger.swiping && touch.phase == TouchPhase.Moved) Raise(On_Swipe, gesture);
			if (ends && finger.swiping) Raise(On_SwipeEnd, gesture);
		}
	}

	/// <summary>Calls the handlers; an exception is logged and kept, as the engine does with a script's.</summary>
	static void Raise(SwipeHandler handlers, Gesture gesture)
	{
		if (handlers == null) return;
		try
		{
			handlers(gesture);
		}
		catch (Exception e)
		{
			Debug.LogException(e);
			EngineHost.Exceptions.Add(e);
		}
	}
}

/// <summary>What a swipe did: where it began, where the finger is, and its main direction.</summary>
public class Gesture
{
	public readonly int fingerIndex;
	public readonly Vector2 startPosition;
	public readonly Vector2 position;
	public readonly EasyTouch.SwipeType swipe;

	public Gesture(int fingerIndex, Vector2 startPosition, Vector2 position)
	{
		this.fingerIndex = fingerIndex;
		this.startPosition = startPosition;
		this.position = position;
		Vector2 d = position - startPosition;
		if (d.x == 0 && d.y == 0) swipe = EasyTouch.SwipeType.None;
		else if (Mathf.Abs(d.x) >= Mathf.Abs(d.y)) swipe = d.x < 0 ? EasyTouch.SwipeType.Left : EasyTouch.SwipeType.Right;
		else swipe = d.y < 0 ? EasyTouch.SwipeType.Down : EasyTouch.SwipeType.Up;
	}
}
