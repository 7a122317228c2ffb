// Stand-in for Unity's player loop, input, cameras, physics and IMGUI (UnityEngine, Unity 4).
// Player is the host's side of it: the host registers a builder for each level (as a scene file would
// make its objects), loads level 0, gives input and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public static Action<string> Output = Console.WriteLine;
		public static Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		public static List<string> Drawn = new List<string>();
		internal static List<string> drawing = new List<string>();
		internal static int frames, pendingLevel = -1;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		public static void Load(int level)
		{
			pendingLevel = -1;
			if (!Levels.ContainsKey(level))
			{
				Debug.Log("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			GameObject.scene.Clear();
			touching.Clear();
			Application.loadedLevel = level;
			Time.loadedAt = frames;
			Levels[level]();
		}

		public static void Click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.mouseDown = Input.guiPress = true;
			Frame();
		}

		public static void Key(string name)
		{
			Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), name));
			Frame();
		}

		public static void Axis(string name, float value) { Input.axes[name] = value; }

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		/// <summary>
		/// Runs one frame in a fixed order: Start, the mouse press, Update, LateUpdate, contacts,
		/// then OnGUI once. Unity runs physics before Update and calls OnGUI several times a frame,
		/// once per event.
		/// </summary>
		public static void Frame()
		{
			List<MonoBehaviour> scripts = GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour s in scripts)
				if (!s.started && Live(s))
				{
					s.started = true;
					Call(s, "Start", null);
				}
			if (Input.mouseDown)
				foreach (Camera camera in Camera.allCameras)
				{
					RaycastHit hit;
					if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit))
					{
						Send(hit.collider.gameObject, "OnMouseDown", null);
						break;
					}
				}
			Run(scripts, "Update");
			Run(scripts, "LateUpdate");
			Contacts();
			drawing = new List<string>();
			foreach (MonoBehaviour s in scripts)
				if (Live(s))
				{
					GUI.enabled = true;
					GUI.skin = null;
					Call(s, "OnGUI", null);
				}
			Drawn = drawing;
			frames++;
			Input.mouseDown = Input.guiPress = false;
			Input.keys.Clear();
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		public static string Prefs()
		{
			return string.Join("\n", PlayerPrefs.prefs.Select(p => p.Key + " = " + p.Value));
		}

		public static IEnumerable<string> Objects()
		{
			return GameObject.scene.Where(g => g.activeInHierarchy).Select(g => g.name + " " + g.transform.position);
		}

		static bool Live(MonoBehaviour s) { return s.enabled && s.gameObject.activeInHierarchy; }

		static void Run(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour s in scripts)
				if (Live(s))
					Call(s, message, null);
		}

		// Calls a script's method of that name, public or private, with the argument where it takes one.
		internal static bool Call(Component c, string name, object arg)
		{
			string key = c.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.DeclaringType != typeof(object) && x.GetParameters().Length <= 1);
			if (m == null)
				return false;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
			return true;
		}

		// Calls it on every component of the object that has it; false where none has.
		internal static bool Send(GameObject g, string name, object arg)
		{
			bool received = false;
			foreach (Component c in g.components.ToArray())
				received |= Call(c, name, arg);
			return received;
		}

		/// <summary>
		/// Here any overlapping pair of boxes gets events, without the Rigidbody that Unity needs.
		/// Triggers get no OnTriggerStay or OnTriggerExit, and nothing stops objects from passing
		/// through each other.
		/// </summary>
		static void Contacts()
		{
			List<Collider> colliders = Physics.Colliders().ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!a.Overlaps(b))
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					bool was = touching.Contains(pair);
					if (a.isTrigger || b.isTrigger)
					{
						if (!was)
						{
							Send(a.gameObject, "OnTriggerEnter", b);
							Send(b.gameObject, "OnTriggerEnter", a);
						}
					}
					else
						Collide(pair, was ? "OnCollisionStay" : "OnCollisionEnter");
				}
			foreach (Tuple<Collider, Collider> pair in touching.Where(p => !now.Contains(p) && !p.Item1.isTrigger && !p.Item2.isTrigger))
				Collide(pair, "OnCollisionExit");
			touching = now;
		}

		static void Collide(Tuple<Collider, Collider> pair, string message)
		{
			Send(pair.Item1.gameObject, message, new Collision(pair.Item1, pair.Item2));
			Send(pair.Item2.gameObject, message, new Collision(pair.Item2, pair.Item1));
		}
	}

	/// <summary>
	/// Every frame lasts exactly 0.02 seconds, so 50 frames make one second; in Unity deltaTime
	/// follows the real frame time.
	/// </summary>
	public class Time
	{
		internal const float step = 0.02f;
		internal static int loadedAt;
		public static float time { get { return Player.frames * step; } }
		public static float deltaTime { get { return step; } }
		public static float timeSinceLevelLoad { get { return (Player.frames - loadedAt) * step; } }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public class Application
	{
		public static int loadedLevel { get; internal set; }
		// Set by the host, as the device would be.
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool isEditor { get { return false; } }

		public static void LoadLevel(int index) { Player.pendingLevel = index; }
	}

	public enum ScreenOrientation { LandscapeLeft, Landscape }

	public class Screen
	{
		/// <summary>
		/// Fixed at 800x480, the size Utils scales from, so getX and getY change nothing here;
		/// Unity reports the device's real size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static ScreenOrientation orientation { get; set; }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public class Input
	{
		internal static bool mouseDown, guiPress;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; internal set; }
		// No touch screen here.
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		/// <summary>
		/// An axis that was never set gives 0, whereas Unity throws ArgumentException for an axis
		/// missing from its Input settings. Values also jump straight to what was set, with no
		/// smoothing.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public class GUI
	{
		public static GUISkin skin;
		public static int depth;
		public static bool enabled = true;

		/// <summary>
		/// Returns true on the press itself, and clearing guiPress lets only the first button under
		/// the point take it; Unity's button fires when the mouse is released over it.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Player.drawing.Add("button " + position + (enabled ? "" : " disabled"));
			if (!enabled || !Input.guiPress || !position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y))
				return false;
			Input.guiPress = false;
			return true;
		}

		public static void Label(Rect position, string text) { Player.drawing.Add("label \"" + text + "\" " + position); }

		public static void DrawTexture(Rect position, Texture2D image) { Player.drawing.Add("texture " + image + " " + position); }

		public static void DrawTextureWithTexCoords(Rect position, Texture2D image, Rect texCoords) { DrawTexture(position, image); }
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return allCameras.FirstOrDefault(c => c.tag == "MainCamera"); } }

		public static Camera[] allCameras
		{
			get { return GameObject.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).ToArray(); }
		}

		// Straight ahead from the camera's position moved by the screen point.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + transform.TransformDirection(new Vector3(position.x, position.y, 0)), transform.TransformDirection(Vector3.forward));
		}
	}

	// A box about its object's position, on the world's axes.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Holds(Vector3 p)
		{
			Vector3 c = transform.position;
			return Math.Abs(p.x - c.x) < size.x / 2 && Math.Abs(p.y - c.y) < size.y / 2 && Math.Abs(p.z - c.z) < size.z / 2;
		}

		internal bool Overlaps(Collider o)
		{
			Vector3 c = transform.position, d = o.transform.position;
			return Math.Abs(c.x - d.x) < (size.x + o.size.x) / 2 && Math.Abs(c.y - d.y) < (size.y + o.size.y) / 2 && Math.Abs(c.z - d.z) < (size.z + o.size.z) / 2;
		}
	}

	public struct Ray
	{
		internal Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct ContactPoint
	{
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public ContactPoint[] contacts;

		internal Collision(Collider self, Collider other)
		{
			contacts = new[] { new ContactPoint { thisCollider = self, otherCollider = other } };
		}
	}

	public class Physics
	{
		internal static IEnumerable<Collider> Colliders()
		{
			return GameObject.scene.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider>()).Where(c => c != null);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }

		// The nearest active collider on the ray, passing over one that holds the ray's start.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			foreach (Collider c in Colliders())
			{
				if (c.Holds(origin))
					continue;
				float near = 0, far = best;
				Vector3 p = c.transform.position;
				for (int k = 0; k < 3 && near <= far; k++)
				{
					float min = p[k] - c.size[k] / 2, max = p[k] + c.size[k] / 2;
					if (Math.Abs(direction[k]) < 1e-6f)
					{
						if (origin[k] < min || origin[k] > max)
							far = -1;
						continue;
					}
					float t1 = (min - origin[k]) / direction[k], t2 = (max - origin[k]) / direction[k];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far)
				{
					best = near;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
