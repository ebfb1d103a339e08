// Stand-in for the part of the Unity engine that runs the scripts: the scene, frames, messages,
// coroutines, triggers, mouse and touch input, and scene loads. The host (a test or the example) builds
// the objects a scene would hold, then calls Frame once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		private static Collider hovered;
		private static AsyncOperation pendingLoad;
		private static string pendingLevel;

		internal static double time, levelTime;
		internal static float deltaTime, timeScale = 1f;
		internal static int frame;
		internal static string level = string.Empty;
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static string typed = string.Empty;
		internal static Vector2? mouse;
		internal static bool click;

		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested;
		/// <summary>The last address given to Application.OpenURL.</summary>
		public static string OpenedURL;
		/// <summary>Called after a scene load with its name, for the host to build that scene's objects.</summary>
		public static Action<string> SceneLoaded;

		/// <summary>Empties the scene, the stored settings, time and input, and names the level that is open.</summary>
		public static void Reset(string levelName)
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			touching.Clear();
			PlayerPrefs.DeleteAll();
			hovered = null;
			pendingLoad = null;
			pendingLevel = null;
			time = levelTime = 0;
			deltaTime = 0f;
			timeScale = 1f;
			frame = 0;
			level = levelName;
			QuitRequested = false;
			OpenedURL = null;
			SceneLoaded = null;
			GUI.focused = string.Empty;
			ClearInput();
		}

		/// <summary>An object outside the scene: it gets no messages and isn't found, and Instantiate copies it.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name) { isPrefab = true };
		}

		/// <summary>A key or button (by name, as Input.GetKeyDown and GetButtonDown take it) goes down in the next frame.</summary>
		public static void Press(string name) { keys.Add(name); }

		/// <summary>A touch in the next frame.</summary>
		public static void Touch(TouchPhase phase, Vector2 position) { touches.Add(new Touch { phase = phase, position = position }); }

		/// <summary>Characters typed in the next frame.</summary>
		public static void Type(string text) { typed += text; }

		/// <summary>The mouse stands at a screen point in the next frame.</summary>
		public static void Hover(Vector2 position) { mouse = position; }

		/// <summary>The mouse clicks at a screen point in the next frame.</summary>
		public static void Click(Vector2 position) { mouse = position; click = true; }

		/// <summary>Runs frames of the given unscaled step for the given unscaled seconds.</summary>
		public static void Run(float seconds, float step = 0.02f)
		{
			for (int n = (int)Math.Round(seconds / step); n > 0; n--) Frame(step);
		}

		/// <summary>Runs one frame of the given unscaled step.</summary>
		public static void Frame(float step = 0.02f)
		{
			frame++;
			deltaTime = step * timeScale;
			time += deltaTime;
			levelTime += deltaTime;
			for (List<MonoBehaviour> fresh = Behaviours(false); fresh.Count > 0; fresh = Behaviours(false))
			{
				foreach (MonoBehaviour b in fresh)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			Triggers();
			Mouse();
			Each("Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed || !co.owner.gameObject.live) co.done = true;
				else if (co.Ready()) Step(co);
			}
			coroutines.RemoveAll(co => co.done);
			foreach (GameObject go in objects.ToArray())
			{
				if (go.live && go.animation != null) go.animation.Advance(deltaTime);
			}
			Each("LateUpdate");
			GUI.windowOffset = new Vector2(0f, 0f);
			Each("OnGUI");
			EndOfFrame();
		}

		private static List<MonoBehaviour> Behaviours(bool started)
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.live) continue;
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour b && b.enabled && b.started == started) list.Add(b);
				}
			}
			return list;
		}

		private static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours(true))
			{
				if (!b.destroyed && b.gameObject.live) Call(b, message, null);
			}
		}

		// Each pair of live colliders whose boxes overlap, one of them with a Rigidbody: enter, stay, exit.
		private static void Triggers()
		{
			List<Collider> colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					bool moving = a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null;
					if (moving && a.Overlaps(b)) now.Add((a, b));
				}
			}
			var events = new List<(Collider, Collider, string)>();
			foreach (var pair in now) events.Add((pair.Item1, pair.Item2, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter"));
			foreach (var pair in touching)
			{
				if (!now.Contains(pair) && pair.Item1.gameObject.live && pair.Item2.gameObject.live) events.Add((pair.Item1, pair.Item2, "OnTriggerExit"));
			}
			touching = now;
			foreach (var (a, b, message) in events)
			{
				if (a.gameObject.live) Send(a.gameObject, message, b);
				if (b.gameObject.live) Send(b.gameObject, message, a);
			}
		}

		// The Collider of each live object that has one.
		internal static List<Collider> Colliders()
		{
			var colliders = new List<Collider>();
			foreach (GameObject go in objects)
			{
				Collider c = go.live ? go.GetComponent<Collider>() : null;
				if (c != null) colliders.Add(c);
			}
			return colliders;
		}

		// The Collider under the mouse gets OnMouseOver each frame, OnMouseDown on a click, and OnMouseExit
		// when the mouse leaves it.
		private static void Mouse()
		{
			Collider over = null;
			if (mouse.HasValue)
			{
				Physics.Raycast(new Ray(new Vector3(mouse.Value.x, mouse.Value.y, -1e6f), new Vector3(0f, 0f, 1f)), out RaycastHit hit);
				over = hit.collider;
			}
			if (hovered != null && hovered != over && hovered.gameObject.live) Send(hovered.gameObject, "OnMouseExit", null);
			hovered = over;
			if (over == null) return;
			Send(over.gameObject, "OnMouseOver", null);
			if (click && over.gameObject.live) Send(over.gameObject, "OnMouseDown", null);
		}

		private static void EndOfFrame()
		{
			foreach (var entry in destroyQueue.ToArray())
			{
				if (entry.Value > time + 1e-6) continue;
				destroyQueue.Remove(entry);
				DestroyNow(entry.Key);
			}
			if (pendingLevel != null)
			{
				foreach (GameObject go in objects.ToArray()) if (go.inScene) DestroyNow(go);
				level = pendingLevel;
				levelTime = 0;
				pendingLevel = null;
				pendingLoad.isDone = true;
				SceneLoaded?.Invoke(level);
			}
			objects.RemoveAll(go => go.destroyed);
			ClearInput();
		}

		private static void ClearInput()
		{
			keys.Clear();
			touches.Clear();
			typed = string.Empty;
			mouse = null;
			click = false;
		}

		private static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			var go = (GameObject)obj;
			foreach (Component part in go.components) part.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			go.transform.parent = null;
		}

		internal static AsyncOperation Load(string levelName)
		{
			pendingLevel = levelName;
			return pendingLoad = new AsyncOperation();
		}

		internal static void Send(GameObject go, string message, object argument)
		{
			foreach (Component c in go.components.ToArray()) Call(c, message, argument);
		}

		// Calls a script's method by name, with or without its one parameter; one that returns IEnumerator
		// runs as a coroutine.
		internal static void Call(Component c, string message, object argument)
		{
			if (!(c is MonoBehaviour b)) return;
			string key = b.GetType().FullName + ":" + message;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == message && candidate.GetParameters().Length <= 1) m = candidate;
					}
				}
				methods[key] = m;
			}
			if (m == null) return;
			object result;
			try
			{
				result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return;
			}
			if (result is IEnumerator routine) StartCoroutine(b, routine);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		private static void Step(Coroutine co)
		{
			try
			{
				co.done = !co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				co.done = true;
			}
			if (co.done) return;
			co.wait = co.routine.Current;
			co.frame = frame;
			if (co.wait is WaitForSeconds w) co.resumeAt = time + w.seconds;
		}
	}

	public class YieldInstruction
	{
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal double resumeAt;
		internal int frame;
		internal bool done;

		// null waits one frame, WaitForSeconds that much game time, an AsyncOperation until it is done.
		internal bool Ready()
		{
			if (wait is AsyncOperation op) return op.isDone;
			if (wait is Coroutine other) return other.done;
			if (Host.frame <= frame) return false;
			return !(wait is WaitForSeconds) || Host.time >= resumeAt - 1e-6;
		}
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
}
