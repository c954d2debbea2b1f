// Stand-in for NGUI's tweens: UITweener and TweenPosition, TweenScale, TweenRotation. A tween runs
// in Update while it is enabled, from `from` to `to` over `duration` seconds of real time (a pop-up
// still opens while the game is paused), once, looping or back and forth; played once, it stops
// at `to`, disables itself and calls onFinished. Begin starts one on an object from where it is.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public delegate void FinishedDelegate(UITweener tween);

	public Style style = Style.Once;
	public float duration = 1f;
	public FinishedDelegate onFinished;
	float elapsed;
	bool finished;

	/// <summary>Puts the tweened value where it is at this point, 0 = from, 1 = to.</summary>
	protected abstract void Sample(float factor);

	void OnEnable()
	{
		if (finished)
		{
			finished = false;
			elapsed = 0f;
		}
	}

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		float t = duration > 0f ? elapsed / duration : 1f;
		if (style == Style.Loop)
		{
			Sample(t - Mathf.Floor(t));
			return;
		}
		if (style == Style.PingPong)
		{
			float phase = Mathf.Repeat(t, 2f);
			Sample(phase <= 1f ? phase : 2f - phase);
			return;
		}
		Sample(Mathf.Clamp01(t));
		if (t < 1f) return;
		finished = true;
		enabled = false;
		if (onFinished != null) onFinished(this);
	}

	/// <summary>The object's tween of this kind, added if it has none, set to run once for duration seconds.</summary>
	protected static T Prepare<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null) tween = go.AddComponent<T>();
		tween.style = Style.Once;
		tween.duration = duration;
		tween.elapsed = 0f;
		tween.finished = false;
		return tween;
	}

	/// <summary>Starts the prepared tween; with no duration it lands on `to` at once.</summary>
	protected T Launch<T>() where T : UITweener
	{
		if (duration > 0f)
		{
			enabled = true;
			return (T)this;
		}
		Sample(1f);
		finished = true;
		enabled = false;
		if (onFinished != null) onFinished(this);
		return (T)this;
	}
}

/// <summary>Moves its object's local position.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) { transform.localPosition = from + (to - from) * factor; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Prepare<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween.Launch<TweenPosition>();
	}
}

/// <summary>Scales its object's local scale.</summary>
public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float factor) { transform.localScale = from + (to - from) * factor; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Prepare<TweenScale>(go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween.Launch<TweenScale>();
	}
}

/// <summary>Turns its object's local rotation through the Euler angles from `from` to `to`.</summary>
public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) { transform.localRotation = Quaternion.Euler(from + (to - from) * factor); }
}
