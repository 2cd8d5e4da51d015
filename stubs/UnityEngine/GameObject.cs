// Stand-in for the Unity engine: GameObject and Transform. With no scene file, lookups by name or
// tag that find nothing make a blank placeholder, and GetComponent adds a missing component.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A component that is not found is added and returned, where Unity returns null; only abstract
	/// types and types that are not components give the default.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeValue = true;
		internal bool kept;
		internal bool inScene;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, null, true) { }

		internal GameObject(string name, Transform parent, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (parent != null) transform.parent = parent;
			if (inScene) EngineHost.Register(this);
		}

		public bool activeSelf { get { return activeValue; } }

		public bool activeInHierarchy
		{
			get { return activeValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeValue == value) return;
			bool was = activeInHierarchy;
			activeValue = value;
			if (!was && activeInHierarchy) EngineHost.Wake(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			Type type = typeof(T);
			if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) return default(T);
			return (T)(object)AddComponent(type);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return transform;
			if (type == typeof(RectTransform)) return transform = transform.ToRect();
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour script = c as MonoBehaviour;
			if (script != null && activeInHierarchy && inScene) EngineHost.Awaken(script);
			return c;
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour script && !c.destroyed && script.Call(methodName)) received = true;
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// When no active object has the name, a new blank object of that name comes back, where
		/// Unity returns null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineHost.Objects())
				if (go.name == name && go.activeInHierarchy) return go;
			return new GameObject(name);
		}

		/// <summary>
		/// When no active object has the tag, a new object carrying that tag comes back, where
		/// Unity returns null.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.Objects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return new GameObject(tag) { tag = tag };
		}
	}

	public class Transform : Component
	{
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				if (parentValue != null) parentValue.children.Remove(this);
				parentValue = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.localScale, localPosition); }
			set { localPosition = parent == null ? value : Vector3.Unscale(Quaternion.Inverse(parent.rotation) * (value - parent.position), parent.localScale); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } }

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		// Turns forward toward the target, keeping the world's up.
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double flat = System.Math.Sqrt(d.x * d.x + d.z * d.z);
			float pitch = (float)(-System.Math.Atan2(d.y, flat) * 180.0 / System.Math.PI);
			float yaw = (float)(System.Math.Atan2(d.x, d.z) * 180.0 / System.Math.PI);
			rotation = Quaternion.Euler(new Vector3(pitch, yaw, 0f));
		}

		/// <summary>
		/// A missing child is created under this transform and returned, where Unity returns null.
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.name == name && !child.destroyed) return child;
			return new GameObject(name, this, gameObject.inScene).transform;
		}

		// Adding a RectTransform replaces the object's Transform, keeping its place and pose.
		internal RectTransform ToRect()
		{
			RectTransform rect = new RectTransform { gameObject = gameObject, localPosition = localPosition, localRotation = localRotation, localScale = localScale };
			gameObject.components[gameObject.components.IndexOf(this)] = rect;
			if (parentValue != null) parentValue.children[parentValue.children.IndexOf(this)] = rect;
			rect.parentValue = parentValue;
			foreach (Transform child in children) child.parentValue = rect;
			rect.children.AddRange(children);
			return rect;
		}
	}

	public class RectTransform : Transform { }
}
