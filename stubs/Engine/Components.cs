// Stand-in for the Unity engine's built-in components and assets: Animator and Animation (holding
// their parameters and clips), AudioSource (holding its clip and play state), Camera (a plain
// screen/world mapping), colliders and CharacterController (no simulation: the ground is the plane
// y = 0), Rigidbody, Renderer, Material, Texture2D, ParticleSystem, TextMesh, and the render and
// physics statics. Nothing is drawn, heard or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object { public float length = 1f; public WrapMode wrapMode; }

	public struct AnimationInfo
	{
		public AnimationClip clip;
		public float weight;
	}

	/// <summary>Holds its parameters; nothing is animated.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
		readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		public float speed = 1f;

		public static int StringToHash(string name)
		{
			unchecked
			{
				int h = (int)2166136261;
				foreach (char c in name) h = (h ^ c) * 16777619;
				return h;
			}
		}

		public void SetBool(int id, bool value) { parameters[id] = value; }
		public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
		public bool GetBool(int id) { object v; return parameters.TryGetValue(id, out v) && v is bool && (bool)v; }
		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public void SetFloat(int id, float value) { parameters[id] = value; }
		public void SetFloat(string name, float value) { SetFloat(StringToHash(name), value); }
		public float GetFloat(int id) { object v; return parameters.TryGetValue(id, out v) && v is float ? (float)v : 0f; }
		public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
		public void SetInteger(int id, int value) { parameters[id] = value; }
		public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
		public void SetTrigger(int id) { parameters[id] = true; }
		public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
		public void SetLayerWeight(int layer, float weight) { layerWeights[layer] = weight; }
		public float GetLayerWeight(int layer) { float w; return layerWeights.TryGetValue(layer, out w) ? w : layer == 0 ? 1 : 0; }
		public AnimationInfo[] GetCurrentAnimationClipState(int layer) { return new AnimationInfo[0]; }
		public void Play(string stateName) { }
	}

	/// <summary>Legacy animation: plays by name, with the play state kept.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public WrapMode wrapMode;
		string playing;
		public bool isPlaying { get { return playing != null; } }
		/// <summary>
		/// A clip started here stays playing until Stop, whatever its length or wrap mode. In Unity
		/// a clip that does not loop ends on its own and isPlaying turns false.
		/// </summary>
		public bool Play() { playing = clip != null ? clip.name : ""; return true; }
		public bool Play(string name) { playing = name; return true; }
		public void CrossFade(string name) { playing = name; }
		public void Stop() { playing = null; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class AudioClip : Object { public float length = 1f; }

	/// <summary>Holds its clip and play state; nothing is heard.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool loop;
		public bool playOnAwake = true;
		bool playing;
		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// The clip plays here until Stop or Pause is called. In Unity isPlaying turns false on its
		/// own once a clip that does not loop has finished.
		/// </summary>
		public void Play() { playing = clip != null; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
	}

	/// <summary>A plain camera: screen points are the world's x and y scaled by pixelsPerUnit around the screen's centre.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 1f;
		public bool orthographic;
		public float pixelsPerUnit = 100f;
		public float depth;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.SceneObjects())
					if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>
		/// fieldOfView, orthographic and orthographicSize play no part in the mapping here. Unity
		/// projects through the camera's perspective or orthographic view.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = transform.InverseTransformPoint(p);
			return new Vector3(Screen.width / 2f + local.x * pixelsPerUnit, Screen.height / 2f + local.y * pixelsPerUnit, local.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return transform.TransformPoint(new Vector3((s.x - Screen.width / 2f) / pixelsPerUnit, (s.y - Screen.height / 2f) / pixelsPerUnit, s.z));
		}
		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(s), transform.forward); }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
		public void SetFloat(string property, float value) { properties[property] = value; }
		public float GetFloat(string property) { object v; return properties.TryGetValue(property, out v) ? (float)v : 0f; }
		public void SetColor(string property, Color value) { properties[property] = value; }
		public void SetTextureOffset(string property, Vector2 offset) { properties[property + "_offset"] = offset; }
	}

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats;
		/// <summary>
		/// material and sharedMaterial read and write the same array here, so setting
		/// sharedMaterial changes only this renderer. In Unity sharedMaterial is the asset other
		/// renderers share, and reading material makes this renderer's own copy.
		/// </summary>
		public Material material { get { return materials[0]; } set { mats = new[] { value }; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		/// <summary>Each renderer has its own copies once read, as in Unity.</summary>
		public Material[] materials
		{
			get { return mats ?? (mats = new[] { new Material { name = name } }); }
			set { mats = value; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>
		/// Only BoxCollider and CharacterController override the one-unit box, so a sphere's radius
		/// and a capsule's size are not counted. In Unity the bounds follow each collider's shape.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Size); } }
		protected virtual Vector3 Size { get { return Vector3.one; } }
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		protected override Vector3 Size { get { return Vector3.Scale(size, transform.lossyScale); } }
	}
	public class SphereCollider : Collider { public Vector3 center; public float radius = 0.5f; }
	public class CapsuleCollider : Collider { public Vector3 center; public float radius = 0.5f; public float height = 2f; }

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	/// <summary>Moves its transform; the ground is the plane y = 0, which a move ends on.</summary>
	public class CharacterController : Collider
	{
		public float height = 2f;
		public float radius = 0.5f;
		public Vector3 center;
		public float slopeLimit = 45f;
		public float stepOffset = 0.3f;
		bool grounded;
		Vector3 lastVelocity;
		public bool isGrounded { get { return grounded; } }
		public Vector3 velocity { get { return lastVelocity; } }
		protected override Vector3 Size { get { return new Vector3(radius * 2, height, radius * 2); } }

		public CollisionFlags Move(Vector3 motion)
		{
			if (!enabled) return CollisionFlags.None;
			Vector3 p = transform.position + motion;
			grounded = p.y <= 0f && motion.y <= 0f;
			if (p.y < 0f) p.y = 0f;
			lastVelocity = Time.deltaTime > 0 ? (p - transform.position) / Time.deltaTime : Vector3.zero;
			transform.position = p;
			return grounded ? CollisionFlags.Below : CollisionFlags.None;
		}
		/// <summary>
		/// The y part of speed is kept here, and only a fixed 0.1-unit drop is added each call.
		/// Unity ignores speed.y and applies gravity itself.
		/// </summary>
		public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime + Vector3.down * 0.1f); return grounded; }
	}

	public class ControllerColliderHit
	{
		readonly CharacterController who;
		readonly Collider what;
		internal ControllerColliderHit(CharacterController controller, Collider collider) { who = controller; what = collider; }
		public CharacterController controller { get { return who; } }
		public Collider collider { get { return what; } }
		public GameObject gameObject { get { return what != null ? what.gameObject : null; } }
		public Transform transform { get { return what != null ? what.transform : null; } }
		public Vector3 point { get { return what != null ? what.transform.position : Vector3.zero; } }
		public Vector3 normal { get { return Vector3.up; } }
	}

	public class Collision
	{
		readonly Collider other;
		readonly GameObject otherObject;
		internal Collision(Collider collider, GameObject go) { other = collider; otherObject = go; }
		public Collider collider { get { return other; } }
		public GameObject gameObject { get { return otherObject; } }
		public Transform transform { get { return otherObject.transform; } }
		public Rigidbody rigidbody { get { return otherObject.rigidbody; } }
	}

	/// <summary>No simulation: position and rotation are its transform's, velocity what was last set or moved.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1f;
		bool sleeping;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void MovePosition(Vector3 p)
		{
			if (Time.deltaTime > 0) velocity = (p - transform.position) / Time.deltaTime;
			transform.position = p;
			sleeping = false;
		}
		public void MoveRotation(Quaternion r) { transform.rotation = r; }
		/// <summary>
		/// The whole force divided by mass is added to velocity at once. Unity's AddForce in its
		/// default mode scales the force by the physics time step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force / mass; sleeping = false; }
		public void Sleep() { sleeping = true; velocity = Vector3.zero; angularVelocity = Vector3.zero; }
		public void WakeUp() { sleeping = false; }
		public bool IsSleeping() { return sleeping; }
	}

	public class ParticleSystem : Component
	{
		bool playing;
		public bool isPlaying { get { return playing; } }
		public bool loop;
		public bool enableEmission = true;
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void Clear() { }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Light : Behaviour { public Color color = Color.white; public float intensity = 1f; }

	/// <summary>No physics world: rays and overlap checks find nothing.</summary>
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction) { return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hit) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
		public static bool CheckCapsule(Vector3 start, Vector3 end, float radius) { return false; }
		public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask) { return false; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color fogColor;
		public static bool fog;
	}

	public class LightmapData
	{
		public Texture2D lightmapFar;
		public Texture2D lightmapNear;
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps = new LightmapData[0];
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	/// <summary>Immediate-mode GUI: nothing is drawn, controls keep their values.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static bool Button(Rect position, string text) { return false; }
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) { return value; }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
