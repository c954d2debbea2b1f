// Stand-in for Unity's bridge to Android's Java side: AndroidJavaClass and AndroidJavaObject reach
// the phone's classes (here the C# stand-ins of the same full name, such as
// com.unity3d.player.UnityPlayer, whose currentActivity is the phone SDK's stand-in in stubs/Phone),
// and UnityPlayer.UnitySendMessage brings the phone's answers back: at the start of the next frame
// the named active GameObject gets SendMessage(method, message), as the player does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly object target;
		internal readonly Type type;

		internal AndroidJavaObject(object target, Type type)
		{
			this.target = target;
			this.type = type;
		}

		/// <summary>The Java class of this name: the stand-in type with the same full name.</summary>
		internal static Type JavaClass(string className)
		{
			Type t = typeof(AndroidJavaObject).Assembly.GetType(className);
			if (t == null) throw new Exception("java.lang.ClassNotFoundException: " + className);
			return t;
		}

		public void Call(string methodName, params object[] args)
		{
			MethodInfo m = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			if (m == null) throw new Exception("java.lang.NoSuchMethodError: " + methodName);
			m.Invoke(m.IsStatic ? null : target, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			FieldInfo f = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
			if (f == null) throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
			object value = f.GetValue(null);
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)(value == null ? null : new AndroidJavaObject(value, value.GetType()));
			return (T)value;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(null, JavaClass(className)) { }
	}
}

namespace com.unity3d.player
{
	using UnityEngine;

	/// <summary>Unity's player on the Java side: the current activity and the way back to the scripts.</summary>
	public static class UnityPlayer
	{
		/// <summary>The activity the game's manifest launches: the phone SDK's stand-in.</summary>
		public static object currentActivity = new Phone.GameActivity();

		static readonly Queue<string[]> messages = new Queue<string[]>();

		static UnityPlayer() { EngineHost.InputStep += Deliver; }

		/// <summary>Queues the call; the next frame sends it to the active GameObject of that name.</summary>
		public static void UnitySendMessage(string gameObjectName, string methodName, string message)
		{
			messages.Enqueue(new[] { gameObjectName, methodName, message });
		}

		static void Deliver()
		{
			while (messages.Count > 0)
			{
				string[] m = messages.Dequeue();
				GameObject go = GameObject.Find(m[0]);
				if (go == null) Debug.Log("UnitySendMessage: object " + m[0] + " not found!");
				else go.SendMessage(m[1], m[2]);
			}
		}
	}
}
