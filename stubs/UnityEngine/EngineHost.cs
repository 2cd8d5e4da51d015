// Host side of the engine stand-in; no Unity API. It plays the engine's part for the example and
// the tests: it registers what each scene holds, loads scenes, runs frames (lifecycle messages,
// Invoke, coroutines, destroys), and carries what a device or a scene file would give the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class EngineHost
	{
		class Invocation { public MonoBehaviour owner; public string method; public float due; }
		class Routine { public MonoBehaviour owner; public IEnumerator steps; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static string pendingScene;

		public static float frameStep = 1f / 60f;

		// The kind of asset each Resources folder holds, for untyped Resources.Load calls.
		public static readonly Dictionary<string, Type> assetKinds = new Dictionary<string, Type>();
		public static string currentScene { get; private set; }

		// What the device gives the engine.
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static Vector3 acceleration;

		// What the scripts asked of the device.
		public static readonly List<string> openedUrls = new List<string>();
		public static bool quitRequested;
		public static readonly List<string> log = new List<string>();
		public static bool echoLog = true;

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		// Loads a scene now: every object not kept by DontDestroyOnLoad goes, then the scene is built.
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept) DestroyNow(go);
			objects.RemoveAll(go => go.destroyed);
			currentScene = name;
			scenes[name]();
		}

		public static void Frame()
		{
			Time.unscaledDeltaTime = frameStep;
			// Every frame lasts frameStep here, 1/60 s by default, unlike Unity, which measures
			// the real time of each frame.
			Time.deltaTime = frameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour script && script.awoken) scripts.Add(script);
			foreach (MonoBehaviour s in scripts)
				if (!s.started && s.Running) { s.started = true; s.Call("Start"); }
			// FixedUpdate runs exactly once per frame here, unlike Unity, which runs it zero or
			// more times according to its fixed time step.
			foreach (MonoBehaviour s in scripts) if (s.Running) s.Call("FixedUpdate");
			foreach (MonoBehaviour s in scripts) if (s.Running) s.Call("Update");
			RunInvocations();
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed) { routines.Remove(r); continue; }
				// A coroutine whose object is inactive waits here and resumes when the object is
				// active again, unlike Unity, where deactivating the object stops its coroutines.
				if (!r.owner.gameObject.activeInHierarchy) continue;
				if (!Step(r)) routines.Remove(r);
			}
			foreach (MonoBehaviour s in scripts) if (s.Running) s.Call("LateUpdate");
			foreach (Object o in doomed.ToArray())
			{
				if (o is GameObject go) DestroyNow(go);
				else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			doomed.Clear();
			objects.RemoveAll(go => go.destroyed);
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		// A scene object, active or not, by name or by its path from the root ("A/B/C"); null if
		// none. Unlike GameObject.Find it makes no placeholder.
		public static GameObject Lookup(string path)
		{
			foreach (GameObject go in Objects())
				if (go.name == path || PathOf(go.transform) == path) return go;
			return null;
		}

		static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

		public static Dictionary<string, object> SavedPrefs() { return new Dictionary<string, object>(PlayerPrefs.values); }

		public static void Hold(KeyCode key) { Input.held.Add(key); }
		public static void Release(KeyCode key) { Input.held.Remove(key); }

		// The target meets a trigger collider with the given tag (OnTriggerEnter); the collider is
		// returned so the same one can be met again.
		public static Collider Trigger(GameObject target, string tag)
		{
			Collider other = new GameObject(tag) { tag = tag }.AddComponent<Collider>();
			Trigger(target, other);
			return other;
		}

		public static void Trigger(GameObject target, Collider other) { Send(target, "OnTriggerEnter", other); }

		// The target runs into a solid object with the given tag (OnCollisionEnter).
		public static void Collide(GameObject target, string tag)
		{
			Send(target, "OnCollisionEnter", new Collision { gameObject = new GameObject(tag) { tag = tag } });
		}

		static void Send(GameObject target, string method, object argument)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour script && script.Running) script.Call(method, argument);
		}

		// A fresh engine and a fresh player: no objects, scenes, prefs, keys or records.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			objects.Clear();
			invocations.Clear();
			routines.Clear();
			doomed.Clear();
			scenes.Clear();
			pendingScene = null;
			currentScene = null;
			PlayerPrefs.DeleteAll();
			Resources.loaded.Clear();
			assetKinds.Clear();
			Input.Clear();
			Time.timeScale = 1f;
			Time.time = 0f;
			AudioListener.volume = 1f;
			systemLanguage = SystemLanguage.English;
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			acceleration = Vector3.zero;
			openedUrls.Clear();
			quitRequested = false;
			log.Clear();
			Advertisement.Reset();
			GoogleMobileAd.Reset();
			GameCenterManager.Reset();
		}

		internal static void Write(string prefix, object message)
		{
			string line = prefix + message;
			log.Add(line);
			if (echoLog) Console.Error.WriteLine(line);
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static IEnumerable<GameObject> Objects()
		{
			foreach (GameObject go in objects)
				if (!go.destroyed) yield return go;
		}

		internal static List<Component> ActiveComponents(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (GameObject go in Objects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
			return found;
		}

		internal static void Collect<T>(Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components)
				if (c is T item && !c.destroyed) found.Add(item);
			foreach (Transform child in t.children) Collect(child, found);
		}

		// An object turned active runs Awake (once) and OnEnable on its scripts and its children's.
		internal static void Wake(GameObject go)
		{
			if (!go.inScene) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour script = c as MonoBehaviour;
				if (script == null || script.destroyed || !go.activeInHierarchy) continue;
				if (!script.awoken) Awaken(script);
				else if (script.enabled) script.Call("OnEnable");
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Wake(child.gameObject);
		}

		internal static void Awaken(MonoBehaviour script)
		{
			FillPlaceholders(script);
			script.awoken = true;
			script.Call("Awake");
			if (script.enabled && !script.destroyed && script.gameObject.activeInHierarchy) script.Call("OnEnable");
		}

		// A scene without art: engine-typed fields the inspector would show get blank placeholders
		// where they hold nothing. References between the game's own scripts are the host's to set.
		static void FillPlaceholders(MonoBehaviour script)
		{
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsDefined(typeof(HideInInspector))) continue;
					Type type = f.FieldType;
					if (type.IsArray && IsEngineType(type.GetElementType()))
					{
						Array items = (Array)f.GetValue(script) ?? Array.CreateInstance(type.GetElementType(), 0);
						for (int i = 0; i < items.Length; i++)
							if ((Object)items.GetValue(i) == null) items.SetValue(Placeholder(type.GetElementType(), f.Name), i);
						f.SetValue(script, items);
					}
					else if (IsEngineType(type) && (Object)f.GetValue(script) == null)
					{
						f.SetValue(script, Placeholder(type, f.Name));
					}
				}
			}
		}

		static bool IsEngineType(Type type)
		{
			return typeof(Object).IsAssignableFrom(type) && type.Assembly == typeof(Object).Assembly;
		}

		static Object Placeholder(Type type, string name)
		{
			if (type == typeof(GameObject)) return new GameObject(name);
			if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}

		internal static void Run(MonoBehaviour script, MethodInfo method, object[] args)
		{
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				// As the engine does, a script's exception is logged and the frame goes on.
				Write("Exception: ", e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + script.GetType().Name + "." + method.Name);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
		{
			invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + delay });
		}

		static void RunInvocations()
		{
			List<Invocation> due = invocations.FindAll(i => i.due <= Time.time);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Invocation i in due)
			{
				invocations.Remove(i);
				if (!i.owner.destroyed) i.owner.Call(i.method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			if (Step(r)) routines.Add(r);
			return new Coroutine();
		}

		static bool Step(Routine r)
		{
			try
			{
				return r.steps.MoveNext();
			}
			catch (Exception e)
			{
				Write("Exception: ", e.GetType().Name + ": " + e.Message + " in a coroutine of " + r.owner.GetType().Name);
				return false;
			}
		}

		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = CloneTree(original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) Wake(copy);
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name, parent, true) { tag = source.tag };
			copy.activeValue = source.activeValue;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component clone = (Component)c.ShallowCopy();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script) script.awoken = script.started = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in source.transform.children.ToArray()) CloneTree(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Destroy(Object obj) { if (obj != null) doomed.Add(obj); }

		static void DestroyNow(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			// Only OnDestroy is sent here. Unity also sends OnDisable to the enabled scripts of an
			// active object before destroying it.
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour s && s.awoken && !s.destroyed) s.Call("OnDestroy");
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
		}

		internal static void Keep(Object target)
		{
			// A child object here keeps its whole tree from the root, unlike Unity, where
			// DontDestroyOnLoad works only on root objects and warns otherwise.
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.kept = true;
		}

		internal static void RequestScene(string name)
		{
			pendingScene = name;
		}
	}
}
