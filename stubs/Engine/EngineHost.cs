// Stand-in for the Unity engine's player loop, and the host's calls: the example and the tests
// register scene builders and prefabs, load the first scene, run frames and deliver touches, keys,
// clicks and contacts through EngineHost. Nothing is rendered and no physics is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameTime = 1f / 60f;

		internal static readonly List<GameObject> allObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		static string pendingScene;
		static readonly List<AsyncOperation> pendingOperations = new List<AsyncOperation>();
		internal static int frameCount;
		internal static bool inEndOfFrame;

		/// <summary>Called once a frame after coroutines, for the tween libraries' stand-ins.</summary>
		public static event Action TweenStep;
		/// <summary>Called at the start of each frame after input is set, for the touch library's stand-in.</summary>
		public static event Action InputStep;
		/// <summary>Every exception a script threw; Unity logs them and goes on with the frame.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		public static void RegisterScene(string name, Action builder) { sceneBuilders[name] = builder; }

		/// <summary>Registers a prefab under the path that Resources.Load and the example use. It leaves the scene.</summary>
		public static void RegisterPrefab(string path, GameObject prefab)
		{
			bool was = prefab.activeInHierarchy;
			prefab.isAsset = true;
			prefab.transform.parent = null;
			ActivationChanged(prefab, was);
			prefabs[path] = prefab;
		}

		/// <summary>Loads a scene at once, as the player does with the first scene.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = name;
			LoadPendingScene();
		}

		/// <summary>
		/// Ends the running game as a quit does: every object in the scene is destroyed, and the
		/// clock, input and pending work start afresh. Registered scenes and prefabs stay, so the host
		/// can load the first scene again in the same process.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject root in SceneObjects().Where(g => g.transform.parent == null).ToList()) DestroyNow(root);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.Clear();
			timers.Clear();
			pendingDestroys.Clear();
			pendingOperations.Clear();
			pendingScene = null;
			Exceptions.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = "";
			Input.nextTouches = new Touch[0];
			Input.nextKeys.Clear();
		}

		public static IEnumerable<GameObject> SceneObjects()
		{
			return allObjects.Where(go => !go.destroyed && !go.transform.root.gameObject.isAsset).ToList();
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) RunFrame();
		}

		/// <summary>One frame of the player loop.</summary>
		public static void RunFrame()
		{
			frameCount++;
			Time.unscaledDeltaTime = FrameTime;
			Time.realtimeSinceStartup += FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			InputStep?.Invoke();

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.awoken && !b.started && Runs(b))
				{
					b.started = true;
					Messages.Send(b, "Start", null, false);
				}
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Runs(b)) Messages.Send(b, "Update", null, false);

			RunTimers();
			foreach (Coroutine c in coroutines.ToArray()) c.Resume(false);
			TweenStep?.Invoke();

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Runs(b)) Messages.Send(b, "LateUpdate", null, false);

			inEndOfFrame = true;
			foreach (Coroutine c in coroutines.ToArray()) c.Resume(true);
			inEndOfFrame = false;

			foreach (KeyValuePair<Object, float> d in pendingDestroys.ToArray())
				if (d.Value <= Time.time)
				{
					pendingDestroys.Remove(d);
					DestroyNow(d.Key);
				}
			LoadPendingScene();
			behaviours.RemoveAll(b => b.destroyed);
			Input.EndFrame();
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		// ---- input and contacts from the host ----

		public static void SetTouches(params Touch[] touches) { Input.nextTouches = touches; }
		public static void PressKey(KeyCode key) { Input.nextKeys.Add(key); }
		public static void SetInternetReachable(bool reachable)
		{
			Application.internetReachability = reachable ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		}

		/// <summary>
		/// A click on the object, as NGUI's camera delivers it: the OnClick message to its scripts. An
		/// inactive object, or one whose collider is off, can't be hit.
		/// </summary>
		public static void Click(GameObject target)
		{
			Collider collider = target.GetComponent<Collider>();
			if (!target.activeInHierarchy || (collider != null && !collider.enabled)) return;
			target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>
		/// Reports that two objects touch. With a trigger collider on either side both get OnTriggerEnter
		/// with the other's collider; otherwise both get OnCollisionEnter, and a side that moves by a
		/// CharacterController gets OnControllerColliderHit.
		/// </summary>
		public static void Contact(GameObject a, GameObject b)
		{
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			bool trigger = (ca != null && ca.isTrigger) || (cb != null && cb.isTrigger);
			if (trigger)
			{
				SendContact(a, "OnTriggerEnter", cb);
				SendContact(b, "OnTriggerEnter", ca);
				return;
			}
			if (ca is CharacterController) SendContact(a, "OnControllerColliderHit", new ControllerColliderHit(ca as CharacterController, cb));
			if (cb is CharacterController) SendContact(b, "OnControllerColliderHit", new ControllerColliderHit(cb as CharacterController, ca));
			SendContact(a, "OnCollisionEnter", new Collision(cb, b));
			SendContact(b, "OnCollisionEnter", new Collision(ca, a));
		}
		static void SendContact(GameObject go, string message, object arg)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
				if (m.enabled) Messages.Send(m, message, arg, true);
		}

		// ---- life cycle ----

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			behaviours.Add(b);
			if (c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Messages.Send(b, "Awake", null, false);
			}
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Messages.Send(b, "OnEnable", null, false);
		}

		/// <summary>Sends Awake/OnEnable or OnDisable through the part of the hierarchy whose activity changed.</summary>
		internal static void ActivationChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			foreach (GameObject g in ActiveSubtree(go, true))
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				{
					if (b.destroyed) continue;
					if (now) Wake(b);
					else if (b.awoken)
					{
						if (b.enabled) Messages.Send(b, "OnDisable", null, false);
						Coroutine.Stop(b, c => true);
					}
				}
		}

		/// <summary>The object (the one whose activity changed, even when it is now off) and those below it that are active when it is.</summary>
		static List<GameObject> ActiveSubtree(GameObject go, bool changed = false)
		{
			List<GameObject> list = new List<GameObject>();
			if (!go.selfActive && !changed) return list;
			list.Add(go);
			foreach (Transform child in go.transform.Children) list.AddRange(ActiveSubtree(child.gameObject));
			return list;
		}

		internal static void EnabledChanged(Behaviour behaviour)
		{
			MonoBehaviour b = behaviour as MonoBehaviour;
			if (b == null || !b.awoken || !b.gameObject.activeInHierarchy) return;
			Messages.Send(b, b.enabled ? "OnEnable" : "OnDisable", null, false);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (obj == null) return;
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, delay <= 0 ? float.MinValue : Time.time + delay));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.Children) DestroyNow(child.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray()) DestroyComponent(c, active);
				go.destroyed = true;
				go.transform.DetachFromParent();
				allObjects.Remove(go);
				return;
			}
			Component comp = obj as Component;
			if (comp is Transform) return;
			if (comp != null)
			{
				DestroyComponent(comp, comp.gameObject.activeInHierarchy);
				comp.gameObject.components.Remove(comp);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && b.awoken)
			{
				if (active && b.enabled) Messages.Send(b, "OnDisable", null, false);
				Coroutine.Stop(b, co => true);
				CancelTimers(b, null);
				Messages.Send(b, "OnDestroy", null, false);
			}
			c.destroyed = true;
		}

		// ---- scenes ----

		internal static AsyncOperation RequestScene(string name)
		{
			if (!sceneBuilders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not registered by the host");
			pendingScene = name;
			AsyncOperation op = new AsyncOperation();
			pendingOperations.Add(op);
			return op;
		}

		static void LoadPendingScene()
		{
			if (pendingScene == null) return;
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject root in SceneObjects().Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
				DestroyNow(root);
			Application.loadedLevelName = name;
			sceneBuilders[name]();
			foreach (AsyncOperation op in pendingOperations) op.Finish();
			pendingOperations.Clear();
		}

		// ---- Invoke timers ----

		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float due, repeat;
			public int frame;
		}

		internal static void AddTimer(MonoBehaviour owner, string method, float delay, float repeat)
		{
			timers.Add(new Timer { owner = owner, method = method, due = Time.time + delay, repeat = repeat, frame = frameCount });
		}
		internal static void CancelTimers(MonoBehaviour owner, string method)
		{
			timers.RemoveAll(t => t.owner == (object)owner && (method == null || t.method == method));
		}
		internal static bool HasTimer(MonoBehaviour owner, string method)
		{
			return timers.Any(t => t.owner == (object)owner && t.method == method);
		}
		static void RunTimers()
		{
			foreach (Timer t in timers.ToArray())
			{
				if (!timers.Contains(t) || t.due > Time.time || t.frame == frameCount) continue;
				if (t.owner.destroyed) { timers.Remove(t); continue; }
				if (t.repeat > 0) t.due += t.repeat; else timers.Remove(t);
				Messages.Send(t.owner, t.method, null, false);
			}
		}
	}

	/// <summary>Finds a script's messages by name, public or not, and calls them.</summary>
	internal static class Messages
	{
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();

		static MethodInfo[] Find(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo[] found;
			if (!cache.TryGetValue(key, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
				found = list.ToArray();
				cache[key] = found;
			}
			return found;
		}

		/// <summary>Calls the message if the script has it; a message that returns IEnumerator runs as a coroutine.</summary>
		internal static bool Send(MonoBehaviour target, string name, object arg, bool withArg)
		{
			MethodInfo[] methods = Find(target.GetType(), name);
			if (methods.Length == 0) return false;
			object result = Invoke(target, methods, arg, withArg);
			IEnumerator routine = result as IEnumerator;
			if (routine != null) Coroutine.Start(target, routine, name);
			return true;
		}

		internal static object Call(MonoBehaviour target, string name, object arg)
		{
			MethodInfo[] methods = Find(target.GetType(), name);
			return methods.Length == 0 ? null : Invoke(target, methods, arg, arg != null);
		}

		static object Invoke(MonoBehaviour target, MethodInfo[] methods, object arg, bool withArg)
		{
			MethodInfo m = methods.FirstOrDefault(x => x.GetParameters().Length == (withArg ? 1 : 0)) ?? methods[0];
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new object[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				EngineHost.Exceptions.Add(e.InnerException);
				return null;
			}
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		bool done;
		public bool isDone { get { return done; } }
		/// <summary>0.9 while the scene waits for the end of the frame, 1 once it is loaded.</summary>
		public float progress { get { return done ? 1f : 0.9f; } }
		public bool allowSceneActivation = true;
		internal void Finish() { done = true; }
	}

	/// <summary>A running coroutine: it steps on at the point of the frame its last yield asks for.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		object waitFor;
		int readyFrame;
		float readyTime;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started because " + owner.name + " is inactive");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			owner.coroutines.Add(c);
			EngineHost.coroutines.Add(c);
			c.Step();
			return c;
		}

		internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in owner.coroutines.Where(which).ToList()) c.Finish();
		}

		void Finish()
		{
			done = true;
			owner.coroutines.Remove(this);
			EngineHost.coroutines.Remove(this);
		}

		void Step()
		{
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				EngineHost.Exceptions.Add(e);
				more = false;
			}
			if (!more || done)
			{
				Finish();
				return;
			}
			waitFor = routine.Current;
			readyFrame = EngineHost.frameCount + 1;
			WaitForSeconds wait = waitFor as WaitForSeconds;
			if (wait != null) readyTime = Time.time + wait.seconds;
			IEnumerator nested = waitFor as IEnumerator;
			if (nested != null) waitFor = Start(owner, nested, null);
			if (waitFor is WaitForEndOfFrame && !EngineHost.inEndOfFrame) readyFrame = EngineHost.frameCount;
		}

		/// <summary>Steps on if what it waits for is ready at this point of the frame.</summary>
		internal void Resume(bool endOfFrame)
		{
			if (done) return;
			if (owner.destroyed) { Finish(); return; }
			if ((waitFor is WaitForEndOfFrame) != endOfFrame || EngineHost.frameCount < readyFrame) return;
			if (waitFor is WaitForSeconds && Time.time < readyTime) return;
			AsyncOperation op = waitFor as AsyncOperation;
			if (op != null && !op.isDone) return;
			WWW www = waitFor as WWW;
			if (www != null && !www.WaitForAnswer()) return;
			Coroutine inner = waitFor as Coroutine;
			if (inner != null && !inner.done) return;
			Step();
		}
	}
}
