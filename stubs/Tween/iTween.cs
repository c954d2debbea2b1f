// Stand-in for iTween: MoveTo, RotateTo and CameraFadeTo, configured by a Hash of name/value pairs.
// Each tween is a component on the object it moves and runs in its Update on scaled time, by its
// "easetype" (linear if none is given); a new tween of the same kind on an object replaces the
// old one. When it starts it sends its "onstart" message, and when it ends its "oncomplete"
// message (with "oncompleteparams"), each to its "...target" object, else to the moved object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeInOutBack }

	enum Kind { Move, Rotate, Fade }

	/// <summary>How far the screen is faded to black, 0 (clear) to 1, as CameraFadeTo leaves it.</summary>
	static float cameraFade;
	static GameObject cameraFadeObject;

	Kind kind;
	bool isLocal;
	float time = 1f;
	float elapsed;
	EaseType ease = EaseType.linear;
	bool begun, done;
	/// <summary>The points passed through: the start, then the path's points or the end.</summary>
	Vector3[] points;
	Vector3 fromAngles, toAngles;
	float fromFade, toFade;
	string onStart, onComplete;
	GameObject onStartTarget, onCompleteTarget;
	[NonSerialized] object onStartParams, onCompleteParams;

	/// <summary>The arguments as a table: name, value, name, value, … Names are matched without case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[(string)args[i]] = args[i + 1];
		return table;
	}

	/// <summary>
	/// Moves the object to "position", or along "path" (Transforms or Vector3s) from where it is,
	/// or only its "x", "y" or "z"; in its parent's space when "islocal" is true.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Add(target, Kind.Move, args);
		Transform t = target.transform;
		Vector3 start = tween.isLocal ? t.localPosition : t.position;
		if (args.Contains("path"))
		{
			IList path = (IList)args["path"];
			tween.points = new Vector3[path.Count + 1];
			tween.points[0] = start;
			for (int i = 0; i < path.Count; i++)
				tween.points[i + 1] = path[i] is Transform ? ((Transform)path[i]).position : (Vector3)path[i];
			return;
		}
		Vector3 end = args.Contains("position") ? ToVector(args["position"]) : start;
		if (args.Contains("x")) end.x = ToFloat(args["x"]);
		if (args.Contains("y")) end.y = ToFloat(args["y"]);
		if (args.Contains("z")) end.z = ToFloat(args["z"]);
		tween.points = new Vector3[] { start, end };
	}

	/// <summary>Turns the object to the Euler angles "rotation", each axis the short way round.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		iTween tween = Add(target, Kind.Rotate, args);
		Transform t = target.transform;
		tween.fromAngles = tween.isLocal ? t.localEulerAngles : t.eulerAngles;
		Vector3 end = args.Contains("rotation") ? ToVector(args["rotation"]) : tween.fromAngles;
		tween.toAngles = tween.fromAngles + new Vector3(Turn(tween.fromAngles.x, end.x), Turn(tween.fromAngles.y, end.y), Turn(tween.fromAngles.z, end.z));
	}

	/// <summary>Fades the screen to "amount" (0 clear, 1 black); the tween lives on its own object.</summary>
	public static void CameraFadeTo(Hashtable args)
	{
		if (cameraFadeObject == null) cameraFadeObject = new GameObject("iTween Camera Fade");
		iTween tween = Add(cameraFadeObject, Kind.Fade, args);
		tween.fromFade = cameraFade;
		tween.toFade = args.Contains("amount") ? ToFloat(args["amount"]) : cameraFade;
	}

	static iTween Add(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.kind == kind && !old.done)
			{
				old.done = true;
				Destroy(old);
			}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		if (args.Contains("time")) tween.time = ToFloat(args["time"]);
		if (args.Contains("easetype")) tween.ease = (EaseType)args["easetype"];
		if (args.Contains("islocal")) tween.isLocal = (bool)args["islocal"];
		tween.onStart = args["onstart"] as string;
		tween.onStartTarget = args["onstarttarget"] as GameObject;
		tween.onStartParams = args["onstartparams"];
		tween.onComplete = args["oncomplete"] as string;
		tween.onCompleteTarget = args["oncompletetarget"] as GameObject;
		tween.onCompleteParams = args["oncompleteparams"];
		return tween;
	}

	void Update()
	{
		if (done) return;
		if (!begun)
		{
			begun = true;
			Send(onStart, onStartTarget, onStartParams);
		}
		elapsed += Time.deltaTime;
		float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
		Apply(Ease(ease, t));
		if (t < 1f) return;
		done = true;
		Destroy(this);
		Send(onComplete, onCompleteTarget, onCompleteParams);
	}

	void Apply(float f)
	{
		Transform t = transform;
		switch (kind)
		{
			case Kind.Move:
				Vector3 p = PointAlong(points, f);
				if (isLocal) t.localPosition = p;
				else t.position = p;
				break;
			case Kind.Rotate:
				Vector3 angles = fromAngles + (toAngles - fromAngles) * f;
				if (isLocal) t.localEulerAngles = angles;
				else t.eulerAngles = angles;
				break;
			case Kind.Fade:
				cameraFade = fromFade + (toFade - fromFade) * f;
				break;
		}
	}

	void Send(string message, GameObject target, object value)
	{
		if (string.IsNullOrEmpty(message)) return;
		GameObject to = target != null ? target : gameObject;
		to.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The point a fraction f of the way along the lines through the points (f may overshoot 0..1).</summary>
	static Vector3 PointAlong(Vector3[] points, float f)
	{
		if (points.Length == 2) return points[0] + (points[1] - points[0]) * f;
		float total = 0f;
		for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
		float left = Mathf.Clamp01(f) * total;
		for (int i = 1; i < points.Length; i++)
		{
			float length = Vector3.Distance(points[i - 1], points[i]);
			if (left <= length && length > 0f) return points[i - 1] + (points[i] - points[i - 1]) * (left / length);
			left -= length;
		}
		return points[points.Length - 1];
	}

	/// <summary>The eased fraction for a time fraction t; the "back" eases overshoot a little.</summary>
	static float Ease(EaseType ease, float t)
	{
		const float s = 1.70158f;
		switch (ease)
		{
			case EaseType.easeOutBack:
				t -= 1f;
				return t * t * ((s + 1f) * t + s) + 1f;
			case EaseType.easeInOutBack:
				const float s2 = s * 1.525f;
				t *= 2f;
				if (t < 1f) return 0.5f * (t * t * ((s2 + 1f) * t - s2));
				t -= 2f;
				return 0.5f * (t * t * ((s2 + 1f) * t + s2) + 2f);
			default:
				return t;
		}
	}

	/// <summary>The signed turn, within ±180°, from angle a to angle b.</summary>
	static float Turn(float a, float b) { return Mathf.Repeat(b - a + 180f, 360f) - 180f; }

	static float ToFloat(object value) { return Convert.ToSingle(value); }
	static Vector3 ToVector(object value) { return value is Transform ? ((Transform)value).position : (Vector3)value; }
}
