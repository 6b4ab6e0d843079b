// A plain stand-in for the Unity engine, not Unity itself: the UnityEngine members that src/ calls,
// and beside them (Engine, Instantiate) the part of the Unity player that a host needs to run the
// scripts: scenes, frames at a fixed 50 a second, and quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		// Carried out at the end of the frame, and takes the object's children with it.
		public static void Destroy(Object obj)
		{
			Engine.destroyQueue.Add(obj as GameObject);
		}

		// A copy of the object with its components and children; what the components point at inside
		// the original, EventDelegates included, points at the copy's own.
		public static GameObject Instantiate(GameObject original)
		{
			var map = new Dictionary<object, object>();
			GameObject copy = Copy(original, map);
			copy.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
			{
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(c);
						if (value != null && map.ContainsKey(value)) f.SetValue(c, map[value]);
						else if (value is List<EventDelegate> list) f.SetValue(c, list.Select(d => d.CopyFor(map)).ToList());
					}
				}
			}
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			map[original] = copy;
			foreach (Component c in original.components.Skip(1))
			{
				Component cc = (Component)c.MemberwiseClone();
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in original.transform.children.ToList())
			{
				Copy(child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Awake runs at once when the object is active.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy && component is MonoBehaviour behaviour) behaviour.Send("Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Camera camera
		{
			get { return GetComponent<Camera>(); }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
		internal bool started;

		// Runs the method by name on this behaviour, first after time seconds, then every repeatRate.
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoke { target = this, method = methodName, due = Engine.frameCount + Engine.Frames(time), rate = Engine.Frames(repeatRate) });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}

		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null) method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Camera : Component
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;

		// The first camera of the scene.
		public static Camera main
		{
			get { return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		// A plain orthographic projection: the camera's view, 2 x orthographicSize high, fills its rect.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float height = rect.height * Screen.height;
			float scale = height / (2 * orthographicSize);
			Vector3 eye = transform.position;
			return new Vector3((rect.x + rect.width / 2) * Screen.width + (position.x - eye.x) * scale,
				rect.y * Screen.height + height / 2 + (position.y - eye.y) * scale, position.z - eye.z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r; this.g = g; this.b = b; a = 1f;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object other) { return other is Rect r && this == r; }
		public override int GetHashCode() { return (x, y, width, height).GetHashCode(); }
	}

	// The host's window.
	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// The text of <path>.txt under the Resources folder beside the running program; null where there is none.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}

	public static class Application
	{
		// The save folder: GAME_SAVE_DIR where it is set, else "save" beside the running program.
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? Path.Combine(AppContext.BaseDirectory, "save");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void LoadLevel(int index)
		{
			Engine.Load(Engine.scenes[index]);
		}
	}

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	// The Unity player's loop, driven by the host: the build settings' scenes, frames and quit.
	public static class Engine
	{
		public static int framesPerSecond = 50;
		// Unity's default fixed timestep, 0.02 s. fixedBudget carries the part of a step left over.
		const int fixedStepsPerSecond = 50;
		static int fixedBudget;
		public static readonly List<Action> scenes = new List<Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static int frameCount;
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();

		internal class Invoke
		{
			public MonoBehaviour target;
			public string method;
			public int due, rate;
		}

		internal static int Frames(float seconds)
		{
			return (int)Math.Round(seconds * framesPerSecond);
		}

		// Drops the current scene's objects and builds the next one.
		public static void Load(Action scene)
		{
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			scene();
		}

		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		// Start once before a behaviour's first Update, then the fixed steps that are due, Update,
		// the invokes that are due, LateUpdate, and the objects destroyed during the frame.
		public static void Frame()
		{
			frameCount++;
			foreach (MonoBehaviour b in Running())
			{
				if (!Runs(b) || b.started) continue;
				b.started = true;
				b.Send("Start");
			}
			for (fixedBudget += fixedStepsPerSecond; fixedBudget >= framesPerSecond; fixedBudget -= framesPerSecond)
				foreach (MonoBehaviour b in Running()) if (Runs(b) && b.started) b.Send("FixedUpdate");
			foreach (MonoBehaviour b in Running()) if (Runs(b) && b.started) b.Send("Update");
			foreach (Invoke i in invokes.ToList())
			{
				if (i.due > frameCount || !invokes.Contains(i) || !i.target.gameObject.activeInHierarchy) continue;
				i.due += i.rate;
				i.target.Send(i.method);
			}
			foreach (MonoBehaviour b in Running()) if (Runs(b) && b.started) b.Send("LateUpdate");
			foreach (GameObject go in destroyQueue.Where(o => o != null).ToList())
			{
				go.transform.parent = null;
				Remove(go);
			}
			destroyQueue.Clear();
		}

		public static void Quit()
		{
			foreach (MonoBehaviour b in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList()) b.Send("OnApplicationQuit");
		}

		static List<MonoBehaviour> Running()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(Runs).ToList();
		}

		static bool Runs(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Remove(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Remove(child.gameObject);
		}
	}
}
