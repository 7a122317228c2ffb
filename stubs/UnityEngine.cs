// Stand-in for UnityEngine (Unity 4), which cannot run here: the objects, components, maths and stores
// that the game's scripts call, and only those, behaving as Unity does for them. Player.cs plays the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// This stub tests only for null; Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }

		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// This stub can clone only a GameObject, and other Object types fail the cast; Unity's
			// Instantiate clones any Object.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>
		/// This stub matches the exact name only; Unity's Find also accepts a hierarchy path with
		/// slashes.
		/// </summary>
		public static GameObject Find(string name) { return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

		public Component AddComponent(Type componentType)
		{
			Resources.constructing = typeof(MonoBehaviour).IsAssignableFrom(componentType);
			Component c;
			try { c = (Component)Activator.CreateInstance(componentType); }
			finally { Resources.constructing = false; }
			c.owner = this;
			components.Add(c);
			Player.Call(c, "Awake", null);	// as Unity does when a script is added
			return c;
		}

		public Component AddComponent(string className)
		{
			return AddComponent(Type.GetType(className) ?? Type.GetType("UnityEngine." + className));
		}

		public T GetComponent<T>() where T : Component { return (T)components.FirstOrDefault(c => c is T); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public void SendMessage(string methodName, object value = null)
		{
			if (!Player.Send(this, methodName, value))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				copy.components.Add(c.Copy(copy));
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Light light { get { return GetComponent<Light>(); } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public Component GetComponent(string type) { return owner.GetComponent(type); }

		public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }

		internal Component Copy(GameObject to)
		{
			// This is a shallow copy, so fields that refer to objects inside the original
			// hierarchy still point at the originals; Unity remaps such references to the clones.
			Component c = (Component)MemberwiseClone();
			c.owner = to;
			MonoBehaviour script = c as MonoBehaviour;
			if (script != null)
				script.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : new Quaternion(parent.rotation.y + localRotation.y); }
			set { localRotation = parent == null ? value : new Quaternion(value.y - parent.rotation.y); }
		}

		public Vector3 position
		{
			// This stub ignores parent scale, unlike Unity.
			get { return parent == null ? localPosition : parent.position + parent.rotation.Turn(localPosition); }
			set { localPosition = parent == null ? value : new Quaternion(-parent.rotation.y).Turn(value - parent.position); }
		}

		public Transform GetChild(int index) { return children[index]; }

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

		/// <summary>
		/// This stub ignores the x and z angles; Unity turns about all three axes.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = new Quaternion(localRotation.y + yAngle); }

		public void Translate(float x, float y, float z) { position = position + TransformDirection(new Vector3(x, y, z)); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation.Turn(direction); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	// A turn about y, the only axis that the scripts turn anything about: y holds its angle in degrees.
	public struct Quaternion
	{
		internal float y;

		internal Quaternion(float yAngle) { y = yAngle; }

		public static Quaternion identity { get { return new Quaternion(0); } }

		internal Vector3 Turn(Vector3 v)
		{
			double a = y * Math.PI / 180;
			float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
			return new Vector3(v.x * c + v.z * s, v.y, v.z * c - v.x * s);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#},{1:0.#},{2:0.#},{3:0.#})", x, y, width, height);
		}
	}

	public class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Max(0f, Math.Min(1f, t)); }
	}

	public class Debug
	{
		public static void Log(object message) { Player.Output(Convert.ToString(message)); }
	}

	public class Handheld
	{
		public static void Vibrate() { Player.Output("vibrate"); }
	}

	public class PlayerPrefs
	{
		internal static SortedDictionary<string, object> prefs = new SortedDictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		// The prefs live in memory only: there is nothing to write out.
		public static void Save() { }
		public static void DeleteAll() { prefs.Clear(); }
	}

	// The game's art is not here: each load is a blank placeholder of the asked type, named after its path.
	public class Resources
	{
		internal static bool constructing;

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (constructing)
				throw new ArgumentException("Load is not allowed to be called from a MonoBehaviour constructor, call it in Awake or Start instead.");
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			GUISkin skin = asset as GUISkin;
			if (skin != null)
				foreach (GUIStyle style in new[] { skin.button, skin.label })
				{
					style.normal.background = (Texture2D)Load(path + "/normal", typeof(Texture2D));
					style.active.background = (Texture2D)Load(path + "/active", typeof(Texture2D));
				}
			return asset;
		}
	}

	public class Texture2D : Object
	{
		/// <summary>
		/// Every texture is 100x50 here whatever its path; Unity takes the size from the asset.
		/// </summary>
		public int width = 100, height = 50;
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), label = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public enum FontStyle { Normal }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// This stub only prints a line; no sound is played.
		/// </summary>
		public void Play() { Player.Output("play " + clip); }
		public void PlayOneShot(AudioClip clip) { Player.Output("play " + clip); }
		public void Stop() { Player.Output("stop " + clip); }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public string clip;
		string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void Play() { Play(clip); }

		public void Play(string animation)
		{
			if (playing != animation)
				Player.Output("animation " + animation + " on " + name);
			playing = animation;
		}

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}
}
