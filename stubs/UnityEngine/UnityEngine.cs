// Stand-in for the Unity engine, not the engine: the types and members that the game's scripts call, doing their plain work.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
	}

	public class GameObject
	{
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool started;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
				if (o.name == name && o.activeSelf)
					return o;
			return null;
		}

		// Calls the method of that name on each MonoBehaviour of the object, private ones of its base classes too.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components)
			{
				MethodInfo method = null;
				for (Type type = component.GetType(); method == null && type != null; type = type.BaseType)
					method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 forward = new Vector3(0, 0, 1);

		public Vector3 position
		{
			// Only parent offsets are added here; Unity also applies the parents' rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// This LookAt only sets forward to the unit direction, and keeps it when the target is at
		/// the same spot; Unity's turns the whole transform.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if (length > 0)
				forward = new Vector3(d.x / length, d.y / length, d.z / length);
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			// Any active object with a Camera counts here, whereas Unity's Camera.main takes an
			// enabled camera tagged MainCamera.
			get
			{
				foreach (GameObject o in Engine.objects)
					if (o.activeSelf && o.GetComponent<Camera>() != null)
						return o.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class Collider : Component
	{
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name) { return bools.ContainsKey(name) && bools[name]; }
	}

	public class AudioClip
	{
		public string name;
		public float length;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip.length = (float)lengthSamples / frequency;
			return clip;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		internal float time;

		public bool isPlaying { get; internal set; }

		public void Play()
		{
			time = 0;
			isPlaying = true;
		}
	}

	public enum KeyCode { C, E, R, X, Mouse0, Mouse1 }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.held.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }

		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int minInclusive, int maxExclusive) { return random.Next(minInclusive, maxExclusive); }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		/// <summary>
		/// Here Quit only sets Engine.quit; Unity closes the player.
		/// </summary>
		public static void Quit() { Engine.quit = true; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		// The build holds one scene, of build index 0.
		public static Scene GetActiveScene() { return new Scene(); }

		public static void LoadScene(int sceneBuildIndex) { Engine.reload = true; }
	}
}
