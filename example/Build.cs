// What a scene file holds, made in code: objects with their components and the fields a scene
// sets, and prefabs registered under their paths.
using System;
using UnityEngine;

public static class Build
{
	/// <summary>A root object of a scene, inactive until Activate, so its scripts wake once all is set.</summary>
	public static GameObject Root(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>A prefab: it is not in the scene; Resources.Load of its path and Instantiate give it.</summary>
	public static GameObject Prefab(string path, params Type[] components)
	{
		GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		EngineHost.RegisterPrefab(path, go);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static void Activate(params GameObject[] roots)
	{
		foreach (GameObject go in roots) go.SetActive(true);
	}
}
