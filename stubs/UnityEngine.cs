// Stand-in for the Unity 4 engine (UnityEngine.dll): not the engine, no renderer,
// no physics and no sound, only the members that the game's scripts call, and a
// player loop (PlayerLoop) that a host drives frame by frame: it calls the
// scripts' Awake, Start, FixedUpdate and Update, runs their coroutines and
// InvokeRepeating calls on simulated time, and feeds them one touch or key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// Euler angles in degrees, applied as Unity does: z, then x, then y.
		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2 * (y * z - x * w), m02 = 2 * (x * z + y * w), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + z * w), m11 = 1 - 2 * (x * x + z * z);
				double m00 = 1 - 2 * (y * y + z * z), m20 = 2 * (x * z - y * w);
				double ax = Math.Asin(Math.Clamp(-m12, -1, 1)), ay, az;
				if (Math.Abs(m12) < 0.9999) {
					ay = Math.Atan2(m02, m22);
					az = Math.Atan2(m10, m11);
				} else {
					ay = Math.Atan2(-m20, m00);
					az = 0;
				}
				return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
			}
			set
			{
				this = Multiply(Multiply(Axis(0, 1, 0, value.y), Axis(1, 0, 0, value.x)), Axis(0, 0, 1, value.z));
			}
		}

		static float Degrees(double radians)
		{
			double d = (radians * 180 / Math.PI % 360 + 360) % 360;
			return d >= 359.9999 ? 0 : (float)d;
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360, s = Math.Sin(half);
			return new Quaternion((float)(ax * s), (float)(ay * s), (float)(az * s), (float)Math.Cos(half));
		}

		internal static Quaternion Multiply(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		internal Quaternion Normalized()
		{
			float n = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
			return n == 0 ? new Quaternion(0, 0, 0, 1) : new Quaternion(x / n, y / n, z / n, w / n);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class GameObject
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public string tag;
		public int layer;

		// The host names each object by its tag.
		public GameObject(string tag)
		{
			// Unity's new GameObject(string) sets the name, not the tag, and adds only a
			// Transform; this stub also gives every object a Renderer.
			this.tag = tag;
			transform = AddComponent<Transform>();
			renderer = AddComponent<Renderer>();
			scene.Add(this);
		}

		public Transform transform { get; private set; }

		public Renderer renderer { get; private set; }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.Find(o => o.tag == tag);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Unity calls Awake inside AddComponent; here the script is only queued, and its Awake
			// runs in the next PlayerLoop.Frame.
			if (component is MonoBehaviour) PlayerLoop.Add((MonoBehaviour)(object)component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		internal List<Component> Components()
		{
			return new List<Component>(components);
		}

		internal void Destroy(Component component)
		{
			components.Remove(component);
			if (component is MonoBehaviour) ((MonoBehaviour)component).destroyed = true;
		}

		// Calls the named method on every script of this object, as a host can.
		public void SendMessage(string methodName)
		{
			// A method that no script has is skipped silently, whereas Unity's SendMessage logs an
			// error when a message has no receiver.
			foreach (Component component in Components()) PlayerLoop.Call(component, methodName);
		}

		internal static void ClearScene()
		{
			scene.Clear();
		}
	}

	public class Transform : Component
	{
		Quaternion rotationValue = new Quaternion(0, 0, 0, 1);

		// Nothing is parented: the local position is the position.
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Quaternion rotation
		{
			get { return rotationValue; }
			set { rotationValue = value.Normalized(); }
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Quaternion turn = new Quaternion();
			turn.eulerAngles = eulerAngles;
			rotation = Quaternion.Multiply(rotationValue, turn);
		}

		public void Translate(float x, float y, float z)
		{
			// Unity's Translate(x, y, z) moves along the object's own rotated axes; this stub adds
			// to the position along fixed axes.
			localPosition += new Vector3(x, y, z);
		}
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			// The position is ignored and the ray is empty, whereas Unity builds a ray from the
			// camera through that screen point.
			return new Ray();
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			// Plays nothing, and only isPlaying changes, whereas Unity starts the clip's sound.
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
		internal bool destroyed;

		public void StartCoroutine(IEnumerator routine)
		{
			// Unity's StartCoroutine returns a Coroutine; this one returns nothing.
			PlayerLoop.StartCoroutine(this, routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			PlayerLoop.StartCoroutine(this, routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	public static class Physics
	{
		// The ray hits the object that the host's touch is on, unless that object
		// is on layer 2 (Ignore Raycast).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			// The ray and the distance are ignored, unlike Unity, which tests them against
			// colliders; only Input.target can be hit.
			hitInfo = new RaycastHit();
			GameObject target = Input.target;
			if (target == null || target.layer == 2) return false;
			hitInfo.transform = target.transform;
			return true;
		}
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { None, Escape, R, T }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		static Touch? touch;
		static KeyCode keyUp;
		internal static GameObject target;

		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			return touch.Value;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key == keyUp;
		}

		internal static void Set(GameObject on, TouchPhase phase, KeyCode key)
		{
			target = on;
			keyUp = key;
			touch = null;
			// The touch position is the object's local x and y, not screen pixels as in Unity.
			if (on != null) touch = new Touch { phase = phase, position = new Vector2(on.transform.localPosition.x, on.transform.localPosition.y) };
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept as key=value lines in a small file in the home folder (where Unity keeps
	// them on Linux), or in the file that UNITY_PLAYERPREFS names.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;

		static string FilePath
		{
			get
			{
				return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "BoxingGame", "prefs");
			}
		}

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs == null) {
					prefs = new Dictionary<string, int>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath)) {
							string[] pair = line.Split('=');
							prefs[pair[0]] = int.Parse(pair[1]);
						}
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Prefs.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Prefs) lines.Add(pair.Key + "=" + pair.Value);
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllLines(FilePath, lines);
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		// What a new start of the program sees: only what was saved.
		internal static void Reload()
		{
			prefs = null;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			// Height and fullscreen are ignored here, whereas Unity applies them.
			Screen.width = width;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static int targetFrameRate { get; set; }

		// Settable here, for a host or test to take the network away.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void Quit()
		{
			PlayerLoop.quit = true;
		}

		public static void OpenURL(string url)
		{
			// Prints the address instead of opening it as Unity does.
			Console.WriteLine("OpenURL " + url);
		}
	}

	public enum TouchScreenKeyboardType { Default }

	// What the host types stands on every keyboard that the game opens.
	public class TouchScreenKeyboard
	{
		internal static string typed = "";
		internal static bool typedDone;

		public string text { get { return typed; } }

		public bool done { get { return typedDone; } }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			// Every argument is ignored, so the keyboard does not start with the given text as
			// Unity's does; its text is whatever TypeText set.
			return new TouchScreenKeyboard();
		}
	}

	// The host's side: it builds the scene (new GameObject, AddComponent), then
	// runs frames of simulated time and gives the player's input.
	public static class PlayerLoop
	{
		public const float frameTime = 0.02f;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public long frame;
			public double at;
		}

		class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
			public float rate;
		}

		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Repeat> repeats = new List<Repeat>();
		static long frame;

		public static bool quit { get; internal set; }

		static double Now { get { return frame * (double)frameTime; } }

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Advance(routine)) routines.Add(routine);
		}

		static bool Advance(Routine routine)
		{
			if (!routine.body.MoveNext()) return false;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame + 1;
			routine.at = wait == null ? 0 : Now + wait.seconds;
			return true;
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
		{
			repeats.Add(new Repeat { owner = owner, method = method, at = Now + time, rate = rate });
		}

		internal static void Call(object target, string method)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (info != null) info.Invoke(target, null);
		}

		static bool Due(double at)
		{
			return Now >= at - 0.0001;
		}

		// One frame: Awake and Start where they are due, FixedUpdate, Update, then the
		// InvokeRepeating calls and the coroutines whose wait is over.
		public static void Frame()
		{
			frame++;
			Time.time = (float)Now;
			Time.deltaTime = frameTime;
			Time.fixedDeltaTime = frameTime;
			behaviours.RemoveAll(b => b.destroyed);
			List<MonoBehaviour> now = new List<MonoBehaviour>(behaviours);
			foreach (MonoBehaviour b in now) if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (MonoBehaviour b in now) if (!b.started && !b.destroyed) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in now) if (!b.destroyed) Call(b, "FixedUpdate");
			foreach (MonoBehaviour b in now) if (!b.destroyed) Call(b, "Update");
			foreach (Repeat repeat in repeats.ToArray())
				if (!repeat.owner.destroyed && Due(repeat.at)) {
					repeat.at += repeat.rate;
					Call(repeat.owner, repeat.method);
				}
			foreach (Routine routine in routines.ToArray())
				if (routine.owner.destroyed || (frame >= routine.frame && Due(routine.at) && !Advance(routine)))
					routines.Remove(routine);
			Input.Set(null, TouchPhase.Began, KeyCode.None);
		}

		public static void Run(float seconds)
		{
			for (long end = frame + (long)Math.Round(seconds / frameTime); frame < end && !quit; ) Frame();
		}

		// A tap: the touch begins on the object in one frame and ends in the next.
		public static void Tap(GameObject target)
		{
			Input.Set(target, TouchPhase.Began, KeyCode.None);
			Frame();
			Input.Set(target, TouchPhase.Ended, KeyCode.None);
			Frame();
		}

		public static void KeyUp(KeyCode key)
		{
			Input.Set(null, TouchPhase.Began, key);
			Frame();
		}

		// Typing on the on-screen keyboard.
		public static void TypeText(string text)
		{
			TouchScreenKeyboard.typed = text;
			TouchScreenKeyboard.typedDone = true;
		}

		// An empty world at time 0, as at a new start of the program: the old one's
		// scripts get OnDestroy first.
		public static void Clear()
		{
			foreach (MonoBehaviour b in behaviours) Call(b, "OnDestroy");
			behaviours.Clear();
			routines.Clear();
			repeats.Clear();
			GameObject.ClearScene();
			PlayerPrefs.Reload();
			TypeText("");
			TouchScreenKeyboard.typedDone = false;
			frame = 0;
			quit = false;
		}
	}
}
