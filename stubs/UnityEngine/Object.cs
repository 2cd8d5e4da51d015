// Stand-in for the Unity engine: UnityEngine.Object, Component, Behaviour and MonoBehaviour.
// Only what this game's scripts call; lifecycle and frames are run by EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

		/// <summary>
		/// Only a GameObject can be cloned here: any other object fails the cast, whereas Unity
		/// also clones a component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return EngineHost.Clone((GameObject)original, position, rotation);
		}

		public static void Destroy(Object obj) { EngineHost.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target) { EngineHost.Keep(target); }

		public static T FindObjectOfType<T>() where T : Object
		{
			Object[] found = FindObjectsOfType(typeof(T));
			return found.Length > 0 ? (T)found[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Component> found = EngineHost.ActiveComponents(type);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			EngineHost.Collect(transform, found);
			return found.ToArray();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>
		/// Turning a script off calls no OnDisable here, unlike Unity; turning it on calls OnEnable
		/// only once Awake has run and the object is active in the hierarchy.
		/// </summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				MonoBehaviour script = this as MonoBehaviour;
				if (value && script != null && script.awoken && gameObject.activeInHierarchy) script.Call("OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time); }

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }

		internal bool Running { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }

		// Messages are found by name, private or public, as Unity does.
		internal bool Call(string method, params object[] args)
		{
			for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method || m.GetParameters().Length != args.Length) continue;
					EngineHost.Run(this, m, args);
					return true;
				}
			}
			return false;
		}
	}

	public sealed class Coroutine
	{
		internal Coroutine() { }
	}
}
