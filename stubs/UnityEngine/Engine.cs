// Stand-in for the Unity engine, not the engine itself: only the members that the game's scripts
// call, plus the loop (Engine) that the starting program drives. Scenes are built in code, sounds,
// URLs, scene loads and quitting are reported as events, and nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frame = 1f / 60;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> events = new List<string>();
		public static string prefs = "playerprefs.txt";
		static readonly List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
		}

		// A prefab: a template that Instantiate copies, not itself in the scene.
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		// One frame: Start for new behaviours, Update for all active ones, coroutines, then removals.
		public static void Step()
		{
			Time.deltaTime = frame * Time.timeScale;
			GameObject[] live = objects.ToArray();
			foreach (GameObject o in live)
			{
				foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
				{
					if (o.activeSelf && !o.destroyed && !b.started)
					{
						b.started = true;
						Call(b, "Start");
					}
				}
			}
			foreach (GameObject o in live)
			{
				foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
				{
					if (o.activeSelf && !o.destroyed && b.started)
					{
						Call(b, "Update");
					}
				}
			}
			foreach (Routine r in routines.ToArray())
			{
				r.wait -= Time.deltaTime;
				if (r.owner.gameObject.destroyed || !r.owner.gameObject.activeSelf)
				{
					routines.Remove(r);
				}
				else if (r.wait <= 0)
				{
					Advance(r);
				}
			}
			objects.RemoveAll(o => o.destroyed);
		}

		// A tap: the mouse button is down for one frame and the object under it gets OnMouseDown.
		public static void Tap(GameObject target)
		{
			Input.mouse = true;
			if (target != null)
			{
				foreach (Component c in target.GetComponents<Component>())
				{
					Call(c, "OnMouseDown");
				}
			}
			Step();
			Input.mouse = false;
		}

		public static void Press(KeyCode key)
		{
			Input.key = key;
			Step();
			Input.key = KeyCode.None;
		}

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			events.Clear();
			Time.timeScale = 1;
		}

		internal static void Call(object target, string method)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null)
			{
				m.Invoke(target, null);
			}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			if (r.body.MoveNext())
			{
				WaitForSeconds w = r.body.Current as WaitForSeconds;
				r.wait = w == null ? 0 : w.seconds;
			}
			else
			{
				routines.Remove(r);
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum KeyCode
	{
		None,
		Space
	}

	public static class Input
	{
		internal static KeyCode key;
		internal static bool mouse;

		public static bool GetKeyDown(KeyCode k)
		{
			return k == key;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouse;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class Application
	{
		// Removes all but the DontDestroyOnLoad objects and builds the named scene.
		public static void LoadLevel(string name)
		{
			Engine.events.Add("scene " + name);
			foreach (GameObject o in Engine.objects)
			{
				o.destroyed |= !o.kept;
			}
			Engine.objects.RemoveAll(o => o.destroyed);
			Engine.scenes[name]();
		}

		public static void OpenURL(string url)
		{
			Engine.events.Add("url " + url);
		}

		public static void Quit()
		{
			Engine.events.Add("quit");
		}
	}

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Engine.events.Add("sound " + clip.name);
		}
	}

	// Kept in a file of key=value lines, so values outlive the program.
	public static class PlayerPrefs
	{
		static string[] Lines()
		{
			return File.Exists(Engine.prefs) ? File.ReadAllLines(Engine.prefs) : new string[0];
		}

		public static int GetInt(string key)
		{
			foreach (string line in Lines())
			{
				if (line.StartsWith(key + "="))
				{
					return int.Parse(line.Substring(key.Length + 1));
				}
			}
			return 0;
		}

		public static void SetInt(string key, int value)
		{
			List<string> lines = new List<string>(Lines());
			lines.RemoveAll(line => line.StartsWith(key + "="));
			lines.Add(key + "=" + value);
			File.WriteAllLines(Engine.prefs, lines);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// Both ends can come out.
		public static float Range(float min, float max)
		{
			return min + (max - min) * random.Next(1000001) / 1000000f;
		}

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.x * v.x + v.y * v.y + v.z * v.z <= 1)
					{
						return v;
					}
				}
			}
		}
	}
}
