// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which is not rebuilt here: only the
// members the game's scripts use, plus Host.Frame, which plays the engine's frame loop. There is no
// renderer, no sound and no physics solver; the world is flat ground at y = 0.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static implicit operator bool (Object o) { return o != null; }
		/// <summary>
		/// Unity copies the original with its components and children; this stub makes an empty
		/// GameObject with the clone's name and always returns a GameObject.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		/// <summary>
		/// Any string is accepted here; Unity throws when a tag is set that is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		internal bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { activeSelf = value; }
		public static GameObject Find (string name) { return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag (string tag) { return scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
		public Component GetComponent (Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }
		/// <summary>
		/// Awake is never called on components added here, while Unity calls it at once on an
		/// active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		// Calls the method on each script of the object; one that returns IEnumerator runs as a coroutine.
		public void SendMessage (string methodName) {
			var receivers = components.OfType<MonoBehaviour>().Where(c => Host.Method(c, methodName) != null).ToList();
			if (receivers.Count == 0) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			foreach (var c in receivers) Host.Call(c, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print (object message) { Console.WriteLine(message); }
	}

	public class Transform : Component {
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// This rotation is stored on its own and does not follow the parent's, unlike Unity's
		/// world rotation.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Transform parent {
			get { return parentTransform; }
			// The local position is kept, so the world position shifts with the new parent;
			// Unity's parent setter keeps the world position.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		public Vector3 position {
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set {
				var p = parent == null ? value : parent.rotation.inverse * (value - parent.position);
				localPosition = parent == null ? value : new Vector3(p.x / parent.localScale.x, p.y / parent.localScale.y, p.z / parent.localScale.z);
			}
		}
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
		public Transform GetChild (int index) { return children[index]; }
		public Vector3 TransformPoint (Vector3 p) { return position + rotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z); }
		// Turns the forward (z) axis toward the point, keeping the y axis upright.
		public void LookAt (Vector3 target) {
			var d = target - position;
			rotation = Quaternion.Euler(-(float)(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) { var d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public override string ToString () { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		internal Quaternion inverse { get { return new Quaternion(-x, -y, -z, w); } }
		// Degrees; turns about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) { return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z); }
		static Quaternion Axis (float x, float y, float z, float degrees) {
			var s = (float)Math.Sin(degrees * Math.PI / 360);
			return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(degrees * Math.PI / 360));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var r = q * new Quaternion(v.x, v.y, v.z, 0) * q.inverse;
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs(f); }
		public static float MoveTowards (float current, float target, float maxDelta) {
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();
		public static int Range (int min, int max) { return generator.Next(min, max); }
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum SystemLanguage { English, German, Turkish, Unknown }

	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		// The device's language: that of the UI culture.
		public static SystemLanguage systemLanguage {
			get {
				var culture = CultureInfo.CurrentUICulture;
				SystemLanguage language;
				return Enum.TryParse((culture.IsNeutralCulture ? culture : culture.Parent).EnglishName, out language) ? language : SystemLanguage.Unknown;
			}
		}
		/// <summary>
		/// Unity loads at the end of the frame and updates loadedLevel; here the scene and
		/// coroutines are cleared at once and loadedLevel is left unchanged.
		/// </summary>
		public static void LoadLevel (string name) { loadedLevelName = name; Host.Clear(); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey (string key) { return prefs.ContainsKey(key); }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void SetFloat (string key, float value) { prefs[key] = value; }
		public static int GetInt (string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat (string key) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void DeleteAll () { prefs.Clear(); }
	}

	public static class Screen {
		/// <summary>
		/// A fixed, settable value in place of Unity's read-only screen height.
		/// </summary>
		public static int height = 1080;
	}

	public static class Handheld {
		public static void Vibrate () { Console.WriteLine("Handheld.Vibrate"); }
	}

	public struct Rect {
		public float width, height;
	}

	public struct Color {
		public float r, g, b, a;
		public static Color green { get { return new Color { g = 1, a = 1 }; } }
	}

	public class GUITexture : Component {
		public Rect pixelInset;
	}

	public class GUIText : Component {
		public int fontSize;
	}

	public class AudioClip : Object {}

	public class AudioSource : Component {
		public float volume = 1, pitch = 1;
		/// <summary>
		/// Prints the clip's name where Unity plays it.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { Console.WriteLine("PlayOneShot " + clip.name); }
	}

	public class Rigidbody : Component {
		public Vector3 centerOfMass;
	}

	public class Collider : Component {}

	public class Collision {
		public GameObject gameObject;
	}

	public struct WheelHit {
		public Vector3 point;
		public float sidewaysSlip;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public class WheelCollider : Collider {
		public Vector3 center;
		public float radius = 0.5f, suspensionDistance = 0.1f, steerAngle, rpm;
		// What a physics solver would report of the wheel's contact; the host sets it.
		public WheelHit groundHit;
		public bool GetGroundHit (out WheelHit hit) {
			hit = groundHit;
			return Physics.Raycast(transform.TransformPoint(center), -transform.up, out _, suspensionDistance + radius);
		}
	}

	public static class Physics {
		// Casts a ray of unit direction against the ground plane y = 0.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			var distance = direction.y < 0 && origin.y >= 0 ? origin.y / -direction.y : float.PositiveInfinity;
			hitInfo = distance <= maxDistance ? new RaycastHit { point = origin + direction * distance } : default(RaycastHit);
			return distance <= maxDistance;
		}
	}

	// Free first: a new joint moves freely until the script sets it.
	public enum ConfigurableJointMotion { Free, Limited, Locked }

	public struct SoftJointLimit {
		public float limit;
	}

	public class ConfigurableJoint : Component {
		public Rigidbody connectedBody;
		public ConfigurableJointMotion xMotion, yMotion, zMotion, angularXMotion, angularYMotion, angularZMotion;
		public SoftJointLimit linearLimit, lowAngularXLimit, highAngularXLimit, angularYLimit, angularZLimit;
	}

	public class HingeJoint : Component {
		public bool useSpring;
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {}
	}

	// The host's entry: what the engine does each frame.
	public static class Host {
		static List<(IEnumerator routine, float due)> coroutines = new List<(IEnumerator, float)>();

		// Runs one frame of the given length: Start on new scripts of active objects, time, due
		// coroutines, then Update.
		public static void Frame (float seconds) {
			foreach (var script in Scripts()) if (!script.started) { script.started = true; Call(script, "Start"); }
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var due = coroutines.FindAll(c => c.due <= Time.time);
			coroutines = coroutines.FindAll(c => c.due > Time.time);
			// Due coroutines resume before Update here; Unity resumes WaitForSeconds coroutines
			// after Update.
			foreach (var c in due) Resume(c.routine);
			foreach (var script in Scripts()) if (script.started) Call(script, "Update");
		}

		static List<MonoBehaviour> Scripts () {
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static MethodInfo Method (object script, string name) {
			return script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
		}

		internal static void Call (object script, string name) {
			var routine = Method(script, name)?.Invoke(script, null) as IEnumerator;
			if (routine != null) Resume(routine);
		}

		static void Resume (IEnumerator routine) {
			if (routine.MoveNext()) coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Clear () { GameObject.scene.Clear(); coroutines.Clear(); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
