using UnityEngine;

/// <summary>
/// Helpers for the children of a transform and for copies of prefabs.
/// </summary>
public static class GameObjectUtil
{
	/// <summary>
	/// The children go at the end of the frame, as Destroy does, so a list rebuilt at once still
	/// sees them until then.
	/// </summary>
	public static void DestroyChildren(Transform parent)
	{
		foreach (Transform child in parent)
		{
			Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// The direct children in their order.
	/// </summary>
	public static Transform[] GetChildren(Transform parent)
	{
		Transform[] children = new Transform[parent.childCount];
		for (int i = 0; i < children.Length; i++)
		{
			children[i] = parent.GetChild(i);
		}
		return children;
	}

	/// <summary>
	/// A copy of the whole object, at the root of the scene; the caller parents it.
	/// </summary>
	public static Transform InstantiateObject(Transform original)
	{
		return Object.Instantiate(original);
	}
}
