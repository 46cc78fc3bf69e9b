// Stand-in for the Unity engine's core (namespaces UnityEngine and UnityEngine.SceneManagement):
// no renderer, no physics simulation, no editor. Every live GameObject is kept in one list of the
// current scene, and the host runs the frame loop that Unity's player would run, through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// Host side: the scene builders, the current scene's objects and one frame of the loop.
	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static string scene;
		internal static string pending;
		internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<Timer> timers = new List<Timer>();

		class Timer
		{
			public float due;
			public MonoBehaviour owner;
			public bool coroutine;
			public Action action;
		}

		public static void Frame(float length)
		{
			if (pending != null)
			{
				objects.Clear();
				timers.Clear();
				started.Clear();
				scene = pending;
				pending = null;
				scenes[scene]();
			}
			Time.frameCount++;
			foreach (var script in Scripts())
				if (started.Add(script))
					Call(script, "Start");
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var script in Scripts())
				Call(script, "Update");
			foreach (var timer in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList())
				if (timers.Remove(timer))
					Run(timer.action);
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Call(MonoBehaviour script, string message)
		{
			var method = script.GetType().GetMethod(message, flags, null, Type.EmptyTypes, null);
			if (method != null)
				Run(() => method.Invoke(script, null));
		}

		internal static void Run(Action action)
		{
			try { action(); }
			catch (Exception e) { Console.WriteLine(e.GetBaseException()); }
		}

		internal static void After(float seconds, MonoBehaviour owner, bool coroutine, Action action)
		{
			timers.Add(new Timer { due = Time.time + seconds, owner = owner, coroutine = coroutine, action = action });
		}

		/// <summary>
		/// A yield of anything but WaitForSeconds waits no time: a coroutine started in Start or
		/// Update resumes in that same frame, unlike Unity, which resumes it next frame.
		/// </summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				After((routine.Current as WaitForSeconds)?.seconds ?? 0, owner, true, () => Step(owner, routine));
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			timers.RemoveAll(t => t.owner == owner && t.coroutine);
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies only the object's own components, shallowly, with no children; Unity's
		/// Instantiate copies the whole hierarchy.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			clone.components = source.components.Select(c => c.Clone(clone)).ToList();
			clone.transform = (Transform)clone.components[0];
			clone.transform.parent = null;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Object result = clone;
			if (original is Component component)
				result = clone.components[source.components.IndexOf(component)];
			return (T)result;
		}

		/// <summary>
		/// Only a GameObject is removed, and its children stay live; Unity also destroys a
		/// component passed here, and every child of a destroyed object.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.After(t, null, false, () => Engine.objects.Remove(obj as GameObject));
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>()
		{
			return Engine.objects.Where(o => o.activeInHierarchy && o.transform.IsChildOf(transform))
				.SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		/// <summary>
		/// Gives null for a tag no active object has, even one never defined, unlike Unity, which
		/// throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();

		// Calls the method, private ones too, on each script of the object, with the value when it takes one argument.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
			{
				var method = script.GetType().GetMethod(methodName, Engine.flags);
				if (method == null)
					continue;
				received = true;
				Engine.Run(() => method.Invoke(script, method.GetParameters().Length == 1 ? new[] { value } : null));
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();

		internal Component Clone(GameObject owner)
		{
			var clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			return clone;
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
		public void StopAllCoroutines() => Engine.StopCoroutines(this);

		public void Invoke(string methodName, float time)
		{
			var method = GetType().GetMethod(methodName, Engine.flags);
			Engine.After(time, this, false, () => method.Invoke(this, null));
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		/// <summary>
		/// Kept as set: moving a parent does not move its children, unlike Unity, where position is
		/// in world space and follows the parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public bool IsChildOf(Transform other) => this == other || parent != null && parent.IsChildOf(other);

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		// Turns the rotation about the axis through its own position, the angle in radians.
		public void RotateAround(Vector3 axis, float angle)
		{
			float sin = (float)Math.Sin(angle / 2);
			rotation = new Quaternion(axis.x * sin, axis.y * sin, axis.z * sin, (float)Math.Cos(angle / 2)) * rotation;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);
		public static Color cyan => new Color(0, 1, 1);
	}

	public enum KeyCode { Space = 32 }

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time;
		public static int frameCount;
	}

	/// <summary>
	/// Held in memory only, for the life of the process; Unity saves them to disk.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Resources
	{
		// Host side: what Load returns under each name.
		public static Dictionary<string, Object> registered = new Dictionary<string, Object>();
		public static Object Load(string path) => registered.TryGetValue(path, out var asset) ? asset : null;
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	// No sound device: a source only holds its settings.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, playOnAwake = true;
		public void Play() { }
		public void Pause() { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class Animator : Component
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public void SetTexture(string name, Texture value)
		{
			// Any other texture name is dropped; Unity's material keeps every texture property.
			if (name == "_MainTex")
				mainTexture = value;
		}
	}

	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class RuntimeAnimatorController : Object { }
	public class Camera : Component { }
	/// <summary>
	/// Nothing here raises OnTriggerEnter; the host sends it where Unity's physics would.
	/// </summary>
	public class Collider : Component { }

	// isGrounded is set by the host in place of physics.
	public class WheelCollider : Collider
	{
		public bool isGrounded;
		public float motorTorque;
	}

	public class EllipsoidParticleEmitter : Component { public bool emit = true; }
	public class LineRenderer : Component { public bool enabled = true; }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>
	/// Both print the call instead of opening the page or ending the player as Unity does.
	/// </summary>
	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static void Quit() => Console.WriteLine("Application.Quit");
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Gizmos
	{
		/// <summary>
		/// Prints the line as text; Unity draws it in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine($"Gizmos.DrawLine {from} {to}");
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Takes effect at the start of the next frame, as in Unity.
		public static void LoadScene(string sceneName)
		{
			if (Engine.scenes.ContainsKey(sceneName))
				Engine.pending = sceneName;
			else
				Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded");
		}
	}
}
