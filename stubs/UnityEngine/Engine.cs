// A stand-in for the Unity engine: the frame loop, time, screen, input, levels and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// The stand-in's own loop, driven by the host: it names a builder for each scene, loads one, and runs frames.
	public static class Engine
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static string Key;
		public static bool HasQuit;
		internal static string PendingLevel;
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<KeyValuePair<IEnumerator, float>> coroutines = new List<KeyValuePair<IEnumerator, float>>();
		static int iFrames;

		public static void Load(string name)
		{
			Objects.Clear();
			started.Clear();
			coroutines.Clear();
			PendingLevel = null;
			Application.loadedLevelName = name;
			Scenes[name]();
		}

		// One frame of 1/30 s: Start once before the first Update, then Update, then the coroutines that are due.
		public static void Frame()
		{
			Time.fixedTime = ++iFrames * Time.deltaTime;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live.Where(started.Add).ToList())
			{
				Call(b, "Start", null);
			}
			foreach (MonoBehaviour b in live.Where(b => b.enabled && b.gameObject.active))
			{
				Call(b, "Update", null);
			}
			foreach (KeyValuePair<IEnumerator, float> c in coroutines.ToList().Where(c => c.Value <= Time.fixedTime + 0.001f))
			{
				coroutines.Remove(c);
				Run(c.Key);
			}
			if (PendingLevel != null)
			{
				Load(PendingLevel);
			}
			Input.touches = new Touch[0];
			Key = null;
		}

		// Calls a message by name, as Unity does, on the live behaviours of the target, or of every object.
		public static void Send(string message, object argument, GameObject target = null)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => target == null || b.gameObject == target))
			{
				Call(b, message, new[] { argument });
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void Call(MonoBehaviour b, string message, object[] arguments)
		{
			IEnumerator routine = b.GetType().GetMethod(message)?.Invoke(b, arguments) as IEnumerator;
			if (routine != null)
			{
				Run(routine);
			}
		}

		static void Run(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add(new KeyValuePair<IEnumerator, float>(routine, Time.fixedTime + (wait != null ? wait.seconds : Time.deltaTime)));
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime = 1f / 30f;
		public static float fixedTime;
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
		public static bool showCursor;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	// The host sets the frame's touches and key; they hold for that frame alone.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(string name) { return name == Engine.Key; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void Quit() { Engine.HasQuit = true; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { Engine.PendingLevel = name; }
	}

	// Kept in memory; Save writes them to a key=value file in the working folder, read back at first use.
	public static class PlayerPrefs
	{
		const string sFile = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					foreach (string line in File.Exists(sFile) ? File.ReadAllLines(sFile) : new string[0])
					{
						int i = line.LastIndexOf('=');
						values[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) { int value; Values.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(sFile, Values.Select(p => p.Key + "=" + p.Value)); }
	}
}
