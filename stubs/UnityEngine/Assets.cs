// Stand-in for the Unity engine: assets, Resources and the plain components the scripts touch.
// Nothing is drawn or played: these hold the values the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }

		public Texture GetTexture(string propertyName)
		{
			Texture texture;
			return textures.TryGetValue(propertyName, out texture) ? texture : null;
		}
	}

	public class Renderer : Component
	{
		// Blank slots for the material indices the scripts write (0 to 5).
		Material[] slots = { new Material(), new Material(), new Material(), new Material(), new Material(), new Material() };

		public Material material { get { return slots[0]; } set { slots[0] = value; } }
		public Material[] materials { get { return (Material[])slots.Clone(); } set { slots = (Material[])value.Clone(); } }
	}

	// Every path serves a blank asset named after it, the same one each time; a GameObject is a
	// prefab placeholder outside the scene, to be cloned with Instantiate.
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		// Without a typed call the engine takes the kind of asset from its file; here the host
		// names the kind a folder holds (EngineHost.assetKinds), else it is a prefab.
		public static Object Load(string path)
		{
			Type kind = typeof(GameObject);
			foreach (KeyValuePair<string, Type> folder in EngineHost.assetKinds)
				if (path.StartsWith(folder.Key + "/")) kind = folder.Value;
			return Load(kind, path);
		}

		public static T Load<T>(string path) where T : Object { return (T)Load(typeof(T), path); }

		static Object Load(Type kind, string path)
		{
			string key = kind.Name + ":" + path;
			Object asset;
			if (!loaded.TryGetValue(key, out asset))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				asset = kind == typeof(GameObject) ? new GameObject(name, null, false) : (Object)Activator.CreateInstance(kind);
				asset.name = name;
				loaded[key] = asset;
			}
			return asset;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool playOnAwake { get; set; } = true;
		public bool loop { get; set; }
		public AudioClip clip { get; set; }

		// Nothing is played here.
		public void Play() { }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public class LensFlare : Behaviour { }

	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class CanvasGroup : Component
	{
		public float alpha { get; set; } = 1f;
	}

	public class ParticleSystem : Component { }

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}
}
