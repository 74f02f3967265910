// Stand-in for the game engine's player loop, time, input and levels, written for this project from the scripts' calls; not the engine.
// Members marked "stand-in only" are the host's: the engine has no such call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>Stand-in only: what the engine does between the scripts' calls.</summary>
	public static class Host
	{
		/// <summary>The scene's root objects.</summary>
		public static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frameCount;
		// Waits are due within this much of their time, so that summed frame times land on them.
		const float Slack = 1e-4f;

		/// <summary>An empty scene at time 0, no input, level 0.</summary>
		public static void Reset()
		{
			roots.Clear();
			routines.Clear();
			invokes.Clear();
			destroys.Clear();
			Time.time = Time.timeSinceLevelLoad = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.Reset();
			Application.loadedLevel = Application.levelLoads = 0;
			Application.loadedLevelName = "";
			Application.quit = false;
		}

		/// <summary>An object kept out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public static IEnumerable<GameObject> All() { return roots.ToList().SelectMany(Tree); }

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject g in Tree(child.gameObject))
					yield return g;
		}

		/// <summary>One frame: Start, FixedUpdate, the rigidbodies' motion, Update, coroutines, Invokes, LateUpdate, Destroys.</summary>
		public static void Step(float dt)
		{
			frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (Component c in Live())
				if (!c.started && Runs(c))
				{
					c.started = true;
					Call(c, "Start");
				}
			Each("FixedUpdate");
			foreach (Rigidbody rb in Live().OfType<Rigidbody>())
				if (!rb.isKinematic) rb.transform.position += rb.velocity * Time.deltaTime;
			Each("Update");
			foreach (Coroutine co in routines.ToList())
				if (co.owner.destroyed) routines.Remove(co);
				else if (co.owner.gameObject.activeInHierarchy && frameCount >= co.resumeFrame && Time.time + Slack >= co.resumeAt && !Advance(co))
					routines.Remove(co);
			foreach (Invocation inv in invokes.ToList())
				if (inv.owner.destroyed) invokes.Remove(inv);
				else if (Runs(inv.owner) && Time.time + Slack >= inv.next)
				{
					inv.next += inv.rate;
					Call(inv.owner, inv.method);
				}
			Each("LateUpdate");
			foreach (var d in destroys.ToList())
				if (Time.time + Slack >= d.Value)
				{
					destroys.Remove(d);
					if (d.Key) d.Key.DestroyNow();
				}
			Input.EndFrame();
		}

		/// <summary>Steps frames of dt until the seconds have passed.</summary>
		public static void Run(float seconds, float dt = 0.02f)
		{
			for (float end = Time.time + seconds; Time.time + Slack < end;) Step(dt);
		}

		/// <summary>A collision between two objects, delivered to both as OnCollisionEnter.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			if (!Touches(a) || !Touches(b)) return;
			a.SendMessage("OnCollisionEnter", new Collision(b));
			b.SendMessage("OnCollisionEnter", new Collision(a));
		}

		/// <summary>One object entering the other's trigger, delivered to both as OnTriggerEnter.</summary>
		public static void Trigger(GameObject a, GameObject b)
		{
			if (!Touches(a) || !Touches(b)) return;
			a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>() ?? b.AddComponent<Collider>());
			b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>() ?? a.AddComponent<Collider>());
		}

		static bool Touches(GameObject g)
		{
			Collider c = g.GetComponent<Collider>();
			Rigidbody rb = g.GetComponent<Rigidbody>();
			return g && g.activeInHierarchy && (c == null || c.enabled) && (rb == null || rb.detectCollisions);
		}

		static List<Component> Live() { return All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList()).ToList(); }

		static bool Runs(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled); }

		static void Each(string methodName)
		{
			foreach (Component c in Live())
				if (c.started && Runs(c)) Call(c, methodName);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1 && x.DeclaringType != typeof(MonoBehaviour));
			return m;
		}

		/// <summary>Calls a script's method by name, public or not; one returning IEnumerator runs as a coroutine.</summary>
		internal static void Call(Component c, string name, object value = null)
		{
			if (!(c is MonoBehaviour mb) || c.destroyed) return;
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return;
			object r;
			try { r = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (r is IEnumerator routine) mb.StartCoroutine(routine);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			if (Advance(co)) routines.Add(co);
			return co;
		}

		static bool Advance(Coroutine co)
		{
			if (!co.routine.MoveNext()) return false;
			co.resumeFrame = frameCount + 1;
			co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			return true;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal float resumeAt;
	}

	class Invocation
	{
		internal MonoBehaviour owner;
		internal string method;
		internal float next, rate;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float time, deltaTime, timeSinceLevelLoad;
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		static bool held, wasHeld;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetButtonDown(string buttonName) { return buttons.Contains(buttonName); }
		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>Stand-in only: the left button held or let go from the next frame on.</summary>
		public static void SetMouseButton(bool down) { held = down; }
		/// <summary>Stand-in only: a key pressed in the next frame.</summary>
		public static void PressKey(KeyCode key) { keys.Add(key); }
		/// <summary>Stand-in only: a virtual button pressed in the next frame.</summary>
		public static void PressButton(string buttonName) { buttons.Add(buttonName); }

		internal static void EndFrame()
		{
			wasHeld = held;
			keys.Clear();
			buttons.Clear();
			touches = new Touch[0];
		}

		internal static void Reset()
		{
			EndFrame();
			held = wasHeld = false;
			mousePosition = Vector3.zero;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		/// <summary>Stand-in only: how many level loads were asked for, and whether Quit was.</summary>
		public static int levelLoads;
		public static bool quit;

		/// <summary>No scene files exist: the level asked for is recorded and nothing else loads.</summary>
		public static void LoadLevel(int index) { loadedLevel = index; loadedLevelName = ""; Loaded(); }
		public static void LoadLevel(string name) { loadedLevelName = name; Loaded(); }
		static void Loaded() { levelLoads++; Time.timeSinceLevelLoad = 0; }
		public static void Quit() { quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
