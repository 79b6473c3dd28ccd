// Stand-in for the Unity engine: the scene, the player loop, time, input, screen, application,
// saved data, logging, sound and animation. Engine is the stand-in's own surface for the host and
// the tests: load a scene, step frames, press keys and a pointer, read what is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		static bool loading;
		static float fixedAccumulator;
		public static float frameLength = 1f / 60f;
		public static int frameCount;
		// What the last OnGUI pass drew: label and field texts, texture names.
		public static readonly List<string> drawn = new List<string>();

		public static IEnumerable<GameObject> Objects()
		{
			// Root objects first, then their children, in creation order.
			List<GameObject> roots = scene.Where(g => !g.destroyed && g.transform.parent == null).ToList();
			foreach (GameObject r in roots) yield return r;
			foreach (GameObject r in roots) foreach (GameObject c in Descendants(r)) yield return c;
		}
		static IEnumerable<GameObject> Descendants(GameObject go)
		{
			foreach (Transform t in go.transform.children.ToArray())
			{
				if (t.destroyed) continue;
				yield return t.gameObject;
				foreach (GameObject d in Descendants(t.gameObject)) yield return d;
			}
		}
		static IEnumerable<GameObject> Tree(GameObject go) { return new[] { go }.Concat(Descendants(go)); }

		internal static void Register(GameObject go) { scene.Add(go); }
		internal static void Added(Component c)
		{
			if (!loading && c.owner.activeInHierarchy && !c.owner.isPrefab) Awake(c);
		}
		internal static void AwakeTree(GameObject go)
		{
			if (loading || go.isPrefab || !go.activeInHierarchy) return;
			foreach (GameObject g in Tree(go)) if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Awake(c);
		}
		/// <summary>
		/// Only Awake is sent here; Unity also sends OnEnable to an enabled script right after
		/// Awake, which this stub never does.
		/// </summary>
		static void Awake(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null || m.awoken) return;
			m.awoken = true;
			Call(m, "Awake", null);
		}

		/// <summary>Turns an object and its children into a prefab original: out of the scene, never found or updated.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject g in Tree(go)) { g.isPrefab = true; scene.Remove(g); }
			return go;
		}

		/// <summary>A new start of the program: nothing kept, time and input back to zero, then the scene.</summary>
		public static void Start(Action build)
		{
			kept.Clear();
			coroutines.Clear();
			exceptions.Clear();
			Physics.Reset();
			frameCount = 0;
			fixedAccumulator = 0;
			Time.time = Time.unscaled = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.Reset();
			LoadScene(build);
		}

		/// <summary>Clears the scene (but what DontDestroyOnLoad kept), builds the new one, then wakes every component.</summary>
		public static void LoadScene(Action build)
		{
			foreach (GameObject g in scene.ToArray()) if (!kept.Contains(g)) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			scene.RemoveAll(g => g.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			pendingDestroys.Clear();
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (GameObject g in Objects().ToList()) if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Awake(c);
		}

		internal static void KeepOnLoad(Object o)
		{
			GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go != null) kept.Add(go.transform.root.gameObject);
		}

		public static GameObject Find(string name)
		{
			if (name.StartsWith("/"))
			{
				string[] parts = name.Substring(1).Split(new[] { '/' }, 2);
				foreach (GameObject r in scene)
					if (!r.destroyed && r.transform.parent == null && r.name == parts[0] && r.activeSelf)
					{
						if (parts.Length == 1) return r;
						Transform t = r.transform.Find(parts[1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			if (name.Contains("/"))
			{
				foreach (GameObject g in Objects())
				{
					if (!g.activeInHierarchy) continue;
					Transform t = g.transform.Find(name);
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject g in Objects()) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool wasLoading = loading;
			loading = true;
			GameObject copy;
			try
			{
				copy = CopyTree(src, null, map);
				foreach (KeyValuePair<Object, Object> pair in map.ToList())
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			}
			finally { loading = wasLoading; }
			copy.name = src.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			AwakeTree(copy);
			return original is Component ? map[original] : copy;
		}
		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			if (!src.activeSelf) go.SetActive(false);
			map[src] = go;
			Transform st = src.transform, t = go.transform;
			map[st] = t;
			if (parent != null) t.SetParentLocal(parent);
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.owner = go;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in st.children) CopyTree(child.gameObject, t, map);
			return go;
		}
		// Unity keeps the fields it serializes: public ones and those marked [SerializeField].
		internal static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) return false;
			// Unlike Unity, any field declared in this stub's own assembly counts as serialized,
			// even a private one without SerializeField, so it is copied on Instantiate.
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false) || f.DeclaringType.Assembly == typeof(Engine).Assembly;
		}
		static IEnumerable<FieldInfo> Fields(Type type, Type stop)
		{
			for (; type != null && type != stop && type != typeof(object); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f) && f.Name != "owner" && f.Name != "awoken" && f.Name != "started") yield return f;
		}
		static bool IsRecord(Type t) { return t.IsClass && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false); }

		/// <summary>Gives a new component what Unity's serializer gives it: empty strings, arrays and lists, and a record in each record field.</summary>
		internal static void SerializerDefaults(object target, int depth)
		{
			if (depth > 7) return;
			foreach (FieldInfo f in Fields(target.GetType(), typeof(Object)))
			{
				if (f.GetValue(target) != null) continue;
				Type t = f.FieldType;
				if (t == typeof(string)) f.SetValue(target, "");
				else if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(t));
				else if (IsRecord(t) && t.GetConstructor(Type.EmptyTypes) != null)
				{
					object record = Activator.CreateInstance(t);
					SerializerDefaults(record, depth + 1);
					f.SetValue(target, record);
				}
			}
		}

		static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(from.GetType(), typeof(Object)))
				f.SetValue(to, Remap(f.GetValue(from), map));
		}
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array a = value as Array;
			if (a != null)
			{
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Remap(n.GetValue(i), map), i);
				return n;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(value.GetType());
				foreach (object e in list) n.Add(Remap(e, map));
				return n;
			}
			if (IsRecord(value.GetType()))
			{
				object copy = Activator.CreateInstance(value.GetType(), true);
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}

		// ---- Destroy ----
		internal static void Destroy(Object obj, float delay)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}
		static void DestroyDue()
		{
			foreach (KeyValuePair<Object, float> d in pendingDestroys.ToArray())
				if (d.Value <= Time.time + 1e-4f) { pendingDestroys.Remove(d); DestroyNow(d.Key); }
		}
		/// <summary>
		/// No message is sent to the destroyed scripts, unlike Unity, which calls OnDestroy on each
		/// one.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (GameObject g in Tree(go).ToList())
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
					scene.Remove(g);
					kept.Remove(g);
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else
			{
				obj.destroyed = true;
				Component c = obj as Component;
				if (c != null) c.owner.components.Remove(c);
			}
		}

		// ---- messages ----
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			methods[key] = m;
			return m;
		}
		internal static void Call(Component c, string name, object arg)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			object result;
			try { result = m.Invoke(c, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); return; }
			if (result is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}
		// A script's exception is logged and the frame goes on, as in Unity.
		public static readonly List<Exception> exceptions = new List<Exception>();
		static void Report(Exception e)
		{
			exceptions.Add(e);
			Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
		static void Advance(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				if (y is Coroutine) { co.waiting = y; return; }
				co.waiting = y;
				co.frame = frameCount;
				if (y is WaitForSeconds) co.wakeTime = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
			co.done = true;
		}
		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || co.owner.gameObject.destroyed) { co.done = true; continue; }
				if (!co.owner.gameObject.activeInHierarchy) continue;
				object w = co.waiting;
				// What waits for the end of the frame resumes in the frame it yielded; the rest no sooner than the next frame.
				bool ready = endOfFrame ? w is WaitForEndOfFrame
					: frameCount > co.frame && (w == null || (w is WaitForSeconds && Time.time >= co.wakeTime) || (w is Coroutine && ((Coroutine)w).done));
				if (ready) Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- player loop ----
		// The enabled scripts of active objects that have had their Start (or are waiting for it),
		// checked as each one's turn comes, since an earlier script may disable or destroy it.
		static IEnumerable<MonoBehaviour> Live(bool started)
		{
			foreach (GameObject g in Objects().ToList())
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && !m.destroyed && m.enabled && m.awoken && m.started == started && g.activeInHierarchy) yield return m;
				}
		}
		static void Broadcast(string message)
		{
			foreach (MonoBehaviour m in Live(true)) Call(m, message, null);
		}

		/// <summary>Runs one frame of the player loop.</summary>
		public static void Step()
		{
			frameCount++;
			Time.unscaled += frameLength;
			Time.deltaTime = frameLength * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			foreach (MonoBehaviour m in Live(false).ToList()) { m.started = true; Call(m, "Start", null); }
			fixedAccumulator += Time.deltaTime;
			while (Time.fixedDeltaTime > 0 && fixedAccumulator >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			// No LateUpdate is broadcast in this stub, unlike Unity, which calls it after Update
			// every frame.
			Broadcast("Update");
			RunCoroutines(false);
			// As in Unity, what is destroyed by the time Update ends is gone before the frame's OnGUI.
			DestroyDue();
			drawn.Clear();
			GUI.BeginFrame();
			Broadcast("OnGUI");
			RunCoroutines(true);
			DestroyDue();
			Input.EndFrame();
			// Saved data goes to the file at the end of every frame that changed it, while Unity
			// writes PlayerPrefs only on Save or when the application quits.
			PlayerPrefs.Save();
		}

		/// <summary>Runs frames for the given seconds of game time.</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / frameLength));
			for (int i = 0; i < frames; i++) Step();
		}
	}

	public static class Time
	{
		internal static float unscaled;
		public static float time;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		/// <summary>
		/// Grows by frameLength each step, not by wall-clock time as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaled; } }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool pressed, wasPressed, pressQueued, releaseQueued;
		static Vector2 pointer, lastPointer;
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysQueued = new HashSet<KeyCode>();
		// Whether the device reports the pointer as a touch too (a phone), or only as a mouse (a web page).
		public static bool touchSupported = true;

		/// <summary>The host's pointer: press, move and release.</summary>
		public static void Press(Vector2 at) { pointer = at; pressQueued = true; }
		public static void Move(Vector2 at) { pointer = at; }
		public static void Release() { releaseQueued = true; }
		public static void Key(KeyCode key) { keysQueued.Add(key); }

		static bool down, up;
		internal static void Reset()
		{
			pressed = wasPressed = pressQueued = releaseQueued = down = up = false;
			keysDown.Clear(); keysQueued.Clear();
		}
		internal static void BeginFrame()
		{
			wasPressed = pressed;
			down = up = false;
			if (pressQueued) { pressed = true; down = true; pressQueued = false; }
			else if (releaseQueued) { pressed = false; up = wasPressed; releaseQueued = false; }
			keysDown.UnionWith(keysQueued); keysQueued.Clear();
		}
		internal static void EndFrame()
		{
			lastPointer = pointer;
			keysDown.Clear();
		}

		public static Vector3 mousePosition { get { return pointer; } }
		/// <summary>
		/// Only button 0 can be pressed in this stub; Unity also reports the other mouse buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && pressed; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static int touchCount { get { return touchSupported && (pressed || up) ? 1 : 0; } }
		public static Touch GetTouch(int index)
		{
			if (index != 0 || touchCount == 0) throw new ArgumentException("Index out of bounds.");
			TouchPhase phase = down ? TouchPhase.Began : up ? TouchPhase.Ended
				: pointer.x != lastPointer.x || pointer.y != lastPointer.y ? TouchPhase.Moved : TouchPhase.Stationary;
			return new Touch { position = pointer, phase = phase };
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes here; Unity reports the real screen or window size, which may change while
		/// running.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Application
	{
		/// <summary>
		/// A fixed value that the host may set; Unity reports the platform the player really runs
		/// on.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.IPhonePlayer;
		public static int targetFrameRate = -1;
		/// <summary>
		/// Only writes the script to the log; nothing is run in a page, unlike Unity's web player.
		/// </summary>
		public static void ExternalEval(string script) { Debug.Log("[page] eval: " + script); }
		public static void ExternalCall(string functionName, params object[] args)
		{
			Debug.Log("[page] call " + functionName + "(" + string.Join(", ", args.Select(a => Convert.ToString(a))) + ")");
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string path;
		static bool changed;

		/// <summary>Keeps the saved data in a file: what the last file had pending is written, then the new one is read.</summary>
		public static void UseFile(string file)
		{
			Save();
			path = file;
			values.Clear();
			changed = false;
			if (file != null && File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return values.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetString(string key, string value)
		{
			values[key] = value;
			changed = true;
		}
		// Writes what changed to the file; the engine calls it at the end of each frame.
		public static void Save()
		{
			if (changed && path != null) File.WriteAllLines(path, values.Select(p => Escape(p.Key) + "\t" + Escape(p.Value)));
			changed = false;
		}
	}

	public static class Debug
	{
		public static Action<string> output = Console.WriteLine;
		public static void Log(object message) { output(message == null ? "Null" : message.ToString()); }
	}

	public static class QualitySettings
	{
		public static int level;
		public static int pixelLightCount, masterTextureLimit, antiAliasing, vSyncCount;
		public static AnisotropicFiltering anisotropicFiltering;
		/// <summary>
		/// Only stores the index; the other settings stay as they are and applyExpensiveChanges is
		/// ignored, while Unity applies the level's settings.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			// Only logs the clip's name when the volume is above zero; position and volume are
			// ignored and no sound plays, unlike Unity.
			if (AudioListener.volume > 0 && clip != null) Debug.Log("[sound] " + clip.name);
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// Always returns true and plays nothing; Unity returns false when the named animation
		/// cannot be played.
		/// </summary>
		public bool Play(string animation) { return true; }
	}
}
