// Stand-in for the Unity engine: not Unity, only the members the game's scripts call, with no rendering
// and no physics. Host plays the engine's own part: it runs frames and loads an empty scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		internal virtual bool alive => !destroyed;
		public static implicit operator bool (Object obj) => obj != null && obj.alive;
		public static void Destroy (Object obj) { obj.destroyed = true; }
		public static void DontDestroyOnLoad (GameObject target) { target.kept = true; }
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag;
		public Transform transform;

		public GameObject (string tag = "Untagged") {
			this.tag = tag;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		// As the Inspector does: sets the component's serialized fields, named by the properties of
		// fields (an anonymous object), then calls Awake.
		public T AddComponent<T> (object fields = null) where T : Component, new () {
			var component = new T { gameObject = this };
			foreach (var p in fields?.GetType ().GetProperties () ?? new PropertyInfo[0])
				typeof (T).GetField (p.Name, Host.members).SetValue (component, p.GetValue (fields));
			components.Add (component);
			Host.Call (component, "Awake");
			return component;
		}

		public T GetComponent<T> () => GetComponents<T> ().FirstOrDefault ();
		public T[] GetComponents<T> () => components.Where (c => c).OfType<T> ().ToArray ();

		public static GameObject FindGameObjectWithTag (string tag) => all.FirstOrDefault (o => o && o.tag == tag);

		// Calls the named method on each behaviour of this object, as the physics does for contacts.
		public void SendMessage (string method, object value) {
			foreach (var behaviour in GetComponents<MonoBehaviour> ())
				Host.Call (behaviour, method, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal override bool alive => !destroyed && gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T[] GetComponents<T> () => gameObject.GetComponents<T> ();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal List<IEnumerator> routines = new List<IEnumerator> ();
		public void StartCoroutine (IEnumerator routine) { routines.Add (routine); }
	}

	public static class Host {
		internal const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static void Call (object target, string method, params object[] args) {
			target.GetType ().GetMethod (method, members)?.Invoke (target, args);
		}

		// One frame: Start once for each new behaviour, then FixedUpdate, Update, and a step of each coroutine.
		public static void Frame () {
			var behaviours = GameObject.all.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
			foreach (var b in behaviours.Where (b => b && !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (var method in new[] { "FixedUpdate", "Update" })
				foreach (var b in behaviours.Where (b => b))
					Call (b, method);
			foreach (var b in behaviours.Where (b => b))
				b.routines.RemoveAll (r => !r.MoveNext ());
		}

		// A new, empty scene: every object not kept by DontDestroyOnLoad is destroyed.
		public static void LoadScene () {
			GameObject.all.ForEach (o => o.destroyed |= !o.kept);
			GameObject.all.RemoveAll (o => !o);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		// Turns about the z axis only, as in 2D.
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			double a = angle * axis.z * Math.PI / 180, dx = position.x - point.x, dy = position.y - point.y;
			position = new Vector3 (point.x + (float) (dx * Math.Cos (a) - dy * Math.Sin (a)), point.y + (float) (dx * Math.Sin (a) + dy * Math.Cos (a)), position.z);
			eulerAngles.z += angle * axis.z;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3 ();
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);

		// Moves a share deltaTime / smoothTime of the way, all of it when smoothTime is within a step.
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) {
			var next = current + (target - current) * (Time.deltaTime / Math.Max (smoothTime, Time.deltaTime));
			velocity = (next - current) * (1 / Time.deltaTime);
			return next;
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	// A plain orthographic view centred on its position.
	public class Camera : Component {
		public float orthographicSize = 5, aspect = 16f / 9;

		public Vector3 WorldToViewportPoint (Vector3 p) {
			var c = transform.position;
			return new Vector3 ((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 v) {
			var c = transform.position;
			return new Vector3 (c.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
		}
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class AudioSource : Component {
		public bool mute, isPlaying;
		public float pitch = 1;
		public void Play () { isPlaying = true; }
	}

	public struct JointMotor2D {
		public float motorSpeed;
	}

	// No physics: the wheel turns at the motor's speed while the motor is on, else stands.
	public class WheelJoint2D : Component {
		public JointMotor2D motor;
		public bool useMotor;
		public float jointSpeed => useMotor ? motor.motorSpeed : 0;
	}

	public class Collider2D : Component { }

	public class Collision2D {
		public GameObject gameObject;
	}

	public class Sprite : Object { }

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue) => values.TryGetValue (key, out var v) ? v : defaultValue;
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs (f);
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}

	public static class Time {
		public static float deltaTime => 0.02f;
	}

	public static class Application {
		// No browser here: the address is printed.
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
	public class SerializeField : Attribute { }
	public class RequireComponent : Attribute { public RequireComponent (Type type) { } }
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}
}
