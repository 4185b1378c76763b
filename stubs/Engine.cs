// Part of the Unity stand-in, and no Unity class: the host's side, what the engine does by itself.
// It runs frames (Start, Update, coroutines, OnGUI), holds keys down, loads scenes and calls the
// scripts' methods by name. Scenes are built by whoever runs it, as a scene file would build them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static string scene = "";
		static int frame;
		static double now;

		/// <summary>
		/// The texts GUI.Box and GUI.Label drew in the last frame.
		/// </summary>
		public static readonly List<string> Drawn = new List<string>();

		/// <summary>
		/// Runs one frame of the given length, scaled by Time.timeScale.
		/// </summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			(down, pressed) = (pressed, down);
			pressed.Clear();
			foreach (var script in Live())
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start", null);
				}
			foreach (var script in Live())
				if (script.started)
					Call(script, "Update", null);
			foreach (var routine in routines.ToArray())
			{
				if (!routines.Contains(routine))
					continue;
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if (frame > routine.since && now + 1e-4 >= routine.until)
					Step(routine);
			}
			Drawn.Clear();
			foreach (var script in Live())
				if (script.started)
					Call(script, "OnGUI", null);
		}

		/// <summary>
		/// Holds the key down for the next frame only.
		/// </summary>
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		// The scripts are listed once; whether each is still enabled and active is checked as it comes.
		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray()
				.Where(s => s.enabled && s.gameObject.activeInHierarchy);
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = owner, routine = routine };
			Step(coroutine);
			return coroutine;
		}

		// Runs the routine up to its next yield, then waits as it asks: scaled seconds, or one frame.
		static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				routines.Remove(coroutine);
				return;
			}
			coroutine.since = frame;
			coroutine.until = now + ((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
			if (!routines.Contains(coroutine))
				routines.Add(coroutine);
		}

		/// <summary>
		/// Calls a script's method by name, private ones too; the value is passed when it takes one.
		/// </summary>
		internal static void Call(MonoBehaviour script, string name, object value)
		{
			var key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
			{
				for (var type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name);
				methods[key] = method;
			}
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		internal static void Remove(GameObject gameObject)
		{
			gameObject.destroyed = true;
			objects.Remove(gameObject);
			foreach (var child in objects.Where(o => o.transform.parent == gameObject.transform).ToArray())
				Remove(child);
		}

		internal static void Load(string name)
		{
			foreach (var gameObject in objects.ToArray())
				Remove(gameObject);
			routines.Clear();
			scene = name;
		}
	}
}
