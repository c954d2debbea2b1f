// Stand-in for Mega-Fiers' mesh modifiers: MegaModifyObject, the component that applies an
// object's modifiers to its mesh, and the MegaWave modifier with its wave settings. There is no
// mesh here: they hold their settings, and an animated wave advances its phase with time.
using UnityEngine;

public class MegaModifyObject : MonoBehaviour
{
}

public class MegaWave : MonoBehaviour
{
	/// <summary>Whether the wave moves on its own over time.</summary>
	public bool animate;
	/// <summary>The wave's length.</summary>
	public float wave = 1f;
	/// <summary>The heights of the wave's two component waves.</summary>
	public float amp;
	public float amp2;
	/// <summary>How far the wave has travelled, in seconds of animation.</summary>
	public float phase;

	void Update()
	{
		if (animate) phase += Time.deltaTime;
	}
}
