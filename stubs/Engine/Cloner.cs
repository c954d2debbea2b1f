// Stand-in for what the Unity editor and serializer give a scene: Instantiate's copy of a
// hierarchy with its serialized fields, and the blank objects that stand for the scene's own
// references when a script is added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }

	internal static class Serialized
	{
		internal static readonly Assembly StubAssembly = typeof(Object).Assembly;
		static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

		/// <summary>
		/// The fields Unity keeps for a component: a game script's public or [SerializeField] ones; a
		/// stand-in component's own state. Both only of types Unity can serialize.
		/// </summary>
		internal static IEnumerable<FieldInfo> Fields(Type type)
		{
			bool stub = type.Assembly == StubAssembly;
			for (Type t = type; t != null && !engineBases.Contains(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized || !CanSerialize(f.FieldType)) continue;
					if (stub || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
				}
		}

		static bool CanSerialize(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && CanSerialize(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return CanSerialize(t.GetGenericArguments()[0]);
			if (t.IsValueType) return t.Namespace == "UnityEngine" || t.IsSerializable;
			return t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t);
		}
	}

	internal static class SceneData
	{
		/// <summary>
		/// Gives a game script's empty serialized references to scene objects (GameObject, Transform,
		/// an engine or NGUI component) a blank child named after the field, carrying that component.
		/// </summary>
		internal static void Fill(Component c)
		{
			if (c.GetType().Assembly == Serialized.StubAssembly) return;
			foreach (FieldInfo f in Serialized.Fields(c.GetType()))
			{
				Type t = f.FieldType;
				bool sceneType = t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && t.Assembly == Serialized.StubAssembly && !t.IsAbstract);
				if (!sceneType || f.GetValue(c) as Object != null) continue;
				// In Unity a script added at run time keeps these references null, but this stub
				// gives each empty one a new blank child instead, so code that reads them finds an
				// object.
				GameObject child = new GameObject(f.Name);
				child.transform.SetParent(c.transform, false);
				object value = t == typeof(GameObject) ? child : t == typeof(Transform) ? child.transform : (object)child.AddComponent(t);
				f.SetValue(c, value);
			}
		}
	}

	internal static class Cloner
	{
		/// <summary>Copies the object's whole hierarchy; references inside it point at the copies.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// Only the name is carried over for an object that is not a GameObject or
				// component. Unity's Instantiate copies the object's data as well, such as a
				// material's properties.
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(source, map);
			root.isAsset = true;
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
			root.name = source.name + "(Clone)";
			root.transform.parent = null;
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			root.isAsset = false;
			EngineHost.ActivationChanged(root, false);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.isAsset = true;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.selfActive = source.selfActive;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.Attach(copy);
				copy.components.Add(cc);
				if (c is Behaviour) ((Behaviour)cc).isEnabled = ((Behaviour)c).isEnabled;
				map[c] = cc;
				EngineHost.ComponentAdded(cc);
			}
			foreach (Transform child in source.transform.Children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.SetParent(copy.transform, false);
				childCopy.isAsset = false;
			}
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Serialized.Fields(from.GetType()))
				f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
		}

		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			if (value == null) return null;
			Object obj = value as Object;
			if ((object)obj != null) { Object mapped; return map.TryGetValue(obj, out mapped) ? mapped : obj; }
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || t.IsValueType || value is string) return value;
			if (t.IsArray)
			{
				Array a = (Array)value, copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null)
			{
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object item in list) copy.Add(CopyValue(item, map, depth));
				return copy;
			}
			if (depth > 8) return value;
			object clone = Activator.CreateInstance(t, true);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsNotSerialized) f.SetValue(clone, CopyValue(f.GetValue(value), map, depth + 1));
			return clone;
		}
	}
}
