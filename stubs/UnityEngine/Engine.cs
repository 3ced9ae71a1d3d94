// Stand-in for the Unity engine's player loop (UnityEngine): it runs the frames that Unity runs for
// a scene: pointer and trigger events, Start, Update, Invoke, coroutines, Destroy and level loads.
// Host is the only way in for the program that plays the host's part (tests and the example).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's handle on the engine: frames, the pointer, keys, and a clean scene.
	/// </summary>
	public static class Host
	{
		public const float FrameTime = 1f / 60f;

		/// <summary>
		/// Destroys every object and clears time, input and the record, then keeps PlayerPrefs
		/// and screenshots under dataPath.
		/// </summary>
		public static void Reset(string dataPath)
		{
			Engine.Reset();
			Application.persistentDataPath = dataPath;
			PlayerPrefs.Load();
		}

		public static void Frame() { Engine.Frame(); }

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Engine.Frame();
		}

		/// <summary>
		/// The pointer goes down at a screen point in the next frame; screen units are world units.
		/// </summary>
		public static void Press(Vector2 point) { Engine.pressAt = point; }

		public static void Move(Vector2 point) { Input.mousePosition = point; }

		public static void Release() { Engine.release = true; }

		/// <summary>
		/// Input.GetKeyDown answers true for the key in the next frame.
		/// </summary>
		public static void PressKey(KeyCode key) { Engine.keysPressed.Add(key); }

		public static List<string> OpenedURLs { get { return Engine.openedURLs; } }

		public static List<string> Log { get { return Engine.log; } }
	}

	internal static class Engine
	{
		const double Epsilon = 1e-4;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static double time;
		internal static int frameCount, created;
		internal static Vector2? pressAt;
		internal static bool release, held;
		internal static GameObject pressed;
		internal static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		internal static List<string> openedURLs = new List<string>(), log = new List<string>();
		internal static int? levelToLoad;
		internal static string levelNameToLoad;

		static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<long> touching = new HashSet<long>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Invocation { public MonoBehaviour owner; public string method; public double at; }

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public Coroutine handle;
			public object wait;
			public double since;
			public int frame;
		}

		internal static void Reset()
		{
			ClearScene();
			keysPressed.Clear();
			keysDown.Clear();
			openedURLs.Clear();
			log.Clear();
			time = 0;
			frameCount = 0;
			pressAt = null;
			release = false;
			levelToLoad = null;
			levelNameToLoad = null;
			Input.mousePosition = Vector3.zero;
		}

		internal static void Register(GameObject go)
		{
			go.order = created++;
			objects.Add(go);
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject go in objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		internal static void Awake(MonoBehaviour b)
		{
			b.awoken = true;
			Call(b, "Awake", null, false);
		}

		/// <summary>
		/// Wakes the behaviours of an object and its children that became active for the first time.
		/// </summary>
		internal static void Awaken(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken && !b.destroyed)
					Awake(b);
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Awaken(child.gameObject);
		}

		static MethodInfo Method(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				m = null;
				for (Type t = type; t != null && m == null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters().Length == args)
							m = candidate;
				methods[key] = m;
			}
			return m;
		}

		/// <summary>
		/// Calls a method by name, with or without its one argument; a method that returns an
		/// IEnumerator starts as a coroutine, as Unity does.
		/// </summary>
		static bool Call(MonoBehaviour b, string name, object arg, bool withArg)
		{
			MethodInfo m = withArg ? Method(b.GetType(), name, 1) : null;
			object[] args = null;
			if (m != null)
				args = new object[] { arg };
			else
				m = Method(b.GetType(), name, 0);
			if (m == null)
				return false;
			object result;
			try
			{
				result = m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
				StartCoroutine(b, routine);
			return true;
		}

		internal static bool Send(GameObject go, string name, object arg)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.destroyed && Call(b, name, arg, arg != null))
					received = true;
			}
			return received;
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (delay <= 0)
				obj.dying = true;
			destroys.Add(new KeyValuePair<Object, double>(obj, time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
					DestroyNow(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
			}
			else
			{
				Component c = (Component)obj;
				c.go.components.Remove(c);
			}
		}

		internal static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			if (parent != null)
				copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				Component d = (Component)Activator.CreateInstance(c.GetType(), true);
				// Every field not marked NonSerialized is copied, private ones included, and
				// reference fields point at the same objects as the source. Unity copies only
				// public or SerializeField fields, deep-copies serialized lists and plain classes,
				// and remaps references to objects inside the cloned hierarchy.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType))
							f.SetValue(d, f.GetValue(c));
				copy.Attach(d);
			}
			foreach (Transform child in source.transform.children.ToArray())
				Clone(child.gameObject, copy.transform);
			if (parent == null && copy.activeInHierarchy)
				Awaken(copy);
			return copy;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add(new Invocation { owner = owner, method = method, at = time + delay });
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body, handle = new Coroutine() };
			Step(r);
			if (!r.handle.done)
				routines.Add(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				r.handle.done = true;
				return;
			}
			r.wait = r.body.Current;
			r.since = time;
			r.frame = frameCount;
		}

		static bool Ready(Routine r)
		{
			WaitForSeconds seconds = r.wait as WaitForSeconds;
			if (seconds != null)
				return time + Epsilon >= r.since + seconds.seconds;
			WWW www = r.wait as WWW;
			if (www != null)
				return www.isDone;
			Coroutine inner = r.wait as Coroutine;
			if (inner != null)
				return inner.done;
			return frameCount > r.frame;
		}

		static bool Alive(MonoBehaviour b) { return !b.destroyed && !b.dying; }

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
					{
						MonoBehaviour b = c as MonoBehaviour;
						if (b != null && b.enabled && b.awoken)
							list.Add(b);
					}
			return list;
		}

		internal static void Frame()
		{
			time += Time.deltaTime;
			frameCount++;
			keysDown = keysPressed;
			keysPressed = new HashSet<KeyCode>();

			Triggers();
			Pointer();

			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Alive(b))
				{
					b.started = true;
					Call(b, "Start", null, false);
				}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Alive(b) && b.enabled && b.gameObject.activeInHierarchy)
					Call(b, "Update", null, false);

			foreach (Invocation i in invokes.ToArray())
				if (i.at <= time + Epsilon && invokes.Remove(i) && !i.owner.destroyed)
					Call(i.owner, i.method, null, false);

			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (Ready(r))
				{
					Step(r);
					if (r.handle.done)
						routines.Remove(r);
				}
			}

			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (d.Value <= time + Epsilon)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			routines.RemoveAll(r => r.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);

			LoadLevel();
		}

		/// <summary>
		/// Destroys every object with what runs on it: invokes, coroutines, the held pointer.
		/// </summary>
		static void ClearScene()
		{
			foreach (GameObject go in objects.ToArray())
				DestroyNow(go);
			destroys.Clear();
			invokes.Clear();
			routines.Clear();
			touching.Clear();
			pressed = null;
			held = false;
		}

		static void LoadLevel()
		{
			if (levelToLoad == null && levelNameToLoad == null)
				return;
			// The old scene is destroyed, but unlike Unity, no objects of the new scene are made
			// here, so the scene stays empty until the host adds objects itself.
			ClearScene();
			if (levelToLoad != null)
			{
				// Unlike Unity, which reports both the name and the build index of the loaded
				// scene, loading by index here leaves loadedLevelName empty, and loading by name
				// sets loadedLevel to -1.
				Application.loadedLevel = levelToLoad.Value;
				Application.loadedLevelName = "";
			}
			else
			{
				Application.loadedLevel = -1;
				Application.loadedLevelName = levelNameToLoad;
			}
			Debug.Log("Loaded level " + (levelToLoad != null ? levelToLoad.Value.ToString() : levelNameToLoad));
			levelToLoad = null;
			levelNameToLoad = null;
		}

		/// <summary>
		/// The topmost active object whose enabled box collider holds the point: highest sorting
		/// order first, then nearest the camera, then the newest.
		/// </summary>
		static GameObject HitTest(Vector2 point)
		{
			GameObject best = null;
			foreach (GameObject go in objects)
			{
				if (go.destroyed || !go.activeInHierarchy)
					continue;
				Bounds? box = ColliderBox(go);
				if (box == null || !box.Value.Contains2D(point))
					continue;
				if (best == null || Above(go, best))
					best = go;
			}
			return best;
		}

		static bool Above(GameObject a, GameObject b)
		{
			int sa = Order(a), sb = Order(b);
			if (sa != sb)
				return sa > sb;
			float za = a.transform.position.z, zb = b.transform.position.z;
			if (za != zb)
				return za < zb;
			return a.order > b.order;
		}

		static int Order(GameObject go)
		{
			Renderer r = go.GetComponent<Renderer>();
			return r == null ? 0 : r.sortingOrder;
		}

		static Bounds? ColliderBox(GameObject go)
		{
			Vector3 s = go.transform.lossyScale;
			BoxCollider2D c2 = go.GetComponent<BoxCollider2D>();
			if (c2 != null && c2.enabled)
				return Box(go, c2.size.x * s.x, c2.size.y * s.y);
			BoxCollider c3 = go.GetComponent<BoxCollider>();
			if (c3 != null && c3.enabled)
				return Box(go, c3.size.x * s.x, c3.size.y * s.y);
			return null;
		}

		internal static Bounds Box(GameObject go, float width, float height)
		{
			return new Bounds(go.transform.position, new Vector3(Math.Abs(width), Math.Abs(height), 0));
		}

		static void Pointer()
		{
			if (pressAt != null)
			{
				Input.mousePosition = pressAt.Value;
				pressAt = null;
				held = true;
				pressed = HitTest(Input.mousePosition);
				if (pressed != null)
					Send(pressed, "OnMouseDown", null);
			}
			else if (held && pressed && !release)
				Send(pressed, "OnMouseDrag", null);
			if (release)
			{
				release = false;
				held = false;
				if (pressed)
				{
					GameObject up = pressed;
					pressed = null;
					Send(up, "OnMouseUp", null);
					if (up && HitTest(Input.mousePosition) == up)
						Send(up, "OnMouseUpAsButton", null);
				}
			}
		}

		/// <summary>
		/// Sends OnTriggerEnter2D to both objects when two enabled 2D box colliders, one of them a
		/// trigger, start to overlap.
		/// </summary>
		static void Triggers()
		{
			List<BoxCollider2D> colliders = new List<BoxCollider2D>();
			foreach (GameObject go in objects)
			{
				if (go.destroyed || !go.activeInHierarchy)
					continue;
				BoxCollider2D c = go.GetComponent<BoxCollider2D>();
				if (c != null && c.enabled)
					colliders.Add(c);
			}
			HashSet<long> now = new HashSet<long>();
			List<KeyValuePair<BoxCollider2D, BoxCollider2D>> entered = new List<KeyValuePair<BoxCollider2D, BoxCollider2D>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					BoxCollider2D a = colliders[i], b = colliders[j];
					// Unlike Unity, no Rigidbody2D is needed on either object for a trigger
					// message. Only OnTriggerEnter2D is ever sent; there is no OnTriggerStay2D or
					// OnTriggerExit2D here.
					if (!a.isTrigger && !b.isTrigger)
						continue;
					if (!a.bounds.Intersects(b.bounds))
						continue;
					long key = ((long)a.gameObject.order << 32) | (uint)b.gameObject.order;
					now.Add(key);
					if (!touching.Contains(key))
						entered.Add(new KeyValuePair<BoxCollider2D, BoxCollider2D>(a, b));
				}
			touching = now;
			foreach (KeyValuePair<BoxCollider2D, BoxCollider2D> pair in entered)
			{
				if (pair.Key && pair.Value)
					Send(pair.Key.gameObject, "OnTriggerEnter2D", pair.Value);
				if (pair.Key && pair.Value)
					Send(pair.Value.gameObject, "OnTriggerEnter2D", pair.Key);
			}
		}
	}
}
