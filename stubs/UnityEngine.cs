// Stand-in for the Unity engine's scripting API (UnityEngine, UnityEngine.UI,
// UnityEngine.SocialPlatforms): only the members that the game's scripts, the example and the tests
// call. No engine runs. The host's part (making the scene's objects, sending Awake, Start, Update
// and the collision messages, moving the clock) is played by the caller through
// GameObject.SendMessage and the Time fields. What would reach the screen, the speakers, a store
// page, another scene or the social service is said on the console instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			// Marks the object at once, whereas Unity's Destroy waits until the end of the current
			// frame; here a destroyed object compares equal to null straight away.
			obj.destroyed = true;
			if (obj is GameObject gameObject) gameObject.Unload();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Copy(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Copy(original);
			((copy as GameObject) ?? ((Component)copy).gameObject).transform.position = position;
			return copy;
		}

		// Copies the original's object with all its components and hands back the copy of the original.
		static Object Copy(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone();
			return original is GameObject ? clone : clone.GetComponent(source.IndexOf((Component)original));
		}
	}

	public sealed class GameObject : Object
	{
		static readonly List<GameObject> live = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			live.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			bool disabling = active && !value;
			active = value;
			// Only OnDisable is sent; Unity also sends OnEnable when an inactive object is
			// switched on, which this stub never does.
			if (disabling) SendMessage("OnDisable");
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return default(T);
		}

		/// <summary>
		/// No Awake or OnEnable is sent, unlike Unity, which calls Awake as soon as a component is
		/// added to an active object; callers send Awake themselves.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) { return Newest(o => o.name == name); }
		public static GameObject FindWithTag(string tag) { return Newest(o => o.tag == tag); }

		static GameObject Newest(Predicate<GameObject> match)
		{
			for (int i = live.Count - 1; i >= 0; i--)
				if (live[i].active && match(live[i])) return live[i];
			return null;
		}

		// Calls the method on each component that has it, public or not. A coroutine runs to its end,
		// each WaitForSeconds moving Time.time on; after Update, the invokes that are due run.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, Component.AnyMethod);
				object[] args = method == null || method.GetParameters().Length == 0 ? null : new[] { value };
				// A returned coroutine runs to its end inside this call, each WaitForSeconds
				// adding its seconds to Time.time, whereas Unity resumes a coroutine on later
				// frames.
				if (method != null && method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
					while (routine.MoveNext())
						if (routine.Current is WaitForSeconds wait) Time.time += wait.seconds;
				if (methodName == "Update" && component is MonoBehaviour behaviour) behaviour.RunDueInvokes();
			}
		}

		internal void Unload()
		{
			live.Remove(this);
			if (active) SendMessage("OnDisable");
			foreach (Component component in components) Destroy(component);
		}

		internal int IndexOf(Component component) { return components.IndexOf(component); }
		internal Component GetComponent(int index) { return components[index]; }

		internal GameObject Clone()
		{
			GameObject clone = new GameObject(name + "(Clone)") { tag = tag, active = active };
			clone.components.Clear();
			foreach (Component component in components)
			{
				Component copy = component.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}
	}

	public class Component : Object
	{
		internal const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		// The stand-in has no hierarchy, so the object's own components are all there is.
		public void BroadcastMessage(string methodName) { gameObject.SendMessage(methodName); }
		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		class Repeat { public string method; public float next, rate; }
		List<Repeat> repeats = new List<Repeat>();

		public static void print(object message) { Debug.Log(message); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			repeats.Add(new Repeat { method = methodName, next = Time.time + time, rate = repeatRate });
		}

		internal void RunDueInvokes()
		{
			// Repeating invokes run only when Update is sent through SendMessage, catching up one
			// call per elapsed rate; Unity runs them each frame on its own.
			foreach (Repeat repeat in repeats)
				for (; repeat.next <= Time.time; repeat.next += repeat.rate)
					GetType().GetMethod(repeat.method, AnyMethod).Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { GameObject tagged = GameObject.FindWithTag("MainCamera"); return tagged == null ? null : tagged.GetComponent<Camera>(); }
		}
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
	}

	public class Collision
	{
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; }
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale = 1)
		{
			Debug.Log("AudioSource on " + gameObject.name + " plays " + clip?.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Debug.Log("Plays " + clip?.name + " at " + position);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Rect
	{
		/// <summary>
		/// The arguments are dropped, unlike Unity's Rect, which keeps position and size.
		/// </summary>
		public Rect(float x, float y, float width, float height) { }
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
		/// <summary>
		/// Does nothing; Unity's Save writes the stored keys to disk.
		/// </summary>
		public static void Save() { }
	}

	// No scene loads and no page opens: each call says what was asked.
	public static class Application
	{
		/// <summary>
		/// A plain field that LoadLevel never changes; in Unity it reports the loaded scene's
		/// index.
		/// </summary>
		public static int loadedLevel;
		public static void LoadLevel(int index) { Debug.Log("LoadLevel " + index); }
		public static void LoadLevel(string name) { Debug.Log("LoadLevel " + name); }
		public static void LoadLevelAsync(int index) { Debug.Log("LoadLevelAsync " + index); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A sign-in stand-in: the user signs in locally; scores and progress are kept in memory.
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback) { Debug.Log("Social: signed in locally"); callback(true); }
		}

		class Achievement : IAchievement
		{
			public string id { get; set; }
			public double percentCompleted { get; set; }
		}

		static readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Social.progress[achievementID] = progress;
			callback(true);
		}

		// A leaderboard keeps each player's best score.
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = scores.TryGetValue(board, out long best) ? Math.Max(best, score) : score;
			callback(true);
		}

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			List<IAchievement> loaded = new List<IAchievement>();
			foreach (KeyValuePair<string, double> entry in progress)
				loaded.Add(new Achievement { id = entry.Key, percentCompleted = entry.Value });
			callback(loaded.ToArray());
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboard view:");
			foreach (KeyValuePair<string, long> entry in scores) Debug.Log("  " + entry.Key + ": " + entry.Value);
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("Achievements view:");
			foreach (KeyValuePair<string, double> entry in progress) Debug.Log("  " + entry.Key + ": " + entry.Value + "%");
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface IAchievement
	{
		string id { get; }
		double percentCompleted { get; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
