// Stand-in for the Unity engine: a scene of objects that Time.Run runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private bool destroyed;

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		/// <summary>
		/// Marks the object dead at once; Unity defers destruction to the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.Scene.children.Remove((obj as GameObject)?.transform);
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class GameObject : Object
	{
		internal static readonly Transform Scene = new Transform();

		private readonly List<Component> components = new List<Component>();

		public string name;

		public readonly Transform transform = new Transform();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			this.transform.gameObject = this;
			GameObject.Scene.children.Add(this.transform);
		}

		/// <summary>
		/// Also finds inactive objects, unlike Unity's GameObject.Find, which returns only active
		/// ones.
		/// </summary>
		public static GameObject Find(string name) => GameObject.Scene.Find(name)?.gameObject;

		/// <summary>
		/// Sends no OnDisable and leaves children untouched; Unity calls OnDisable and makes the
		/// children inactive in the hierarchy.
		/// </summary>
		public void SetActive(bool value)
		{
			bool shown = value && !this.activeSelf;
			this.activeSelf = value;
			if (shown)
			{
				this.SendMessage("OnEnable");
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			component.Call("Awake");
			if (this.activeSelf)
			{
				component.Call("OnEnable");
			}
			return component;
		}

		public T GetComponent<T>() => this.components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Unlike Unity, this reaches inactive objects, converts the argument with
		/// Convert.ChangeType, and ignores a missing receiver where Unity reports one by default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in this.components)
			{
				component.Call(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public T GetComponent<T>() => this.gameObject.GetComponent<T>();

		internal object Call(string methodName, object value = null)
		{
			MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return null;
			}
			ParameterInfo[] parameters = method.GetParameters();
			return method.Invoke(this, parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType) });
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale = new Vector3 { x = 1f, y = 1f, z = 1f };

		public void SetParent(Transform parent)
		{
			GameObject.Scene.children.Remove(this);
			parent.children.Add(this);
		}

		public Transform Find(string n)
		{
			Transform found = this;
			foreach (string name in n.Split('/'))
			{
				// The newest wins: a scene built again hides the one before.
				found = found?.children.FindLast(child => child.gameObject.name == name);
			}
			return found;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public class MonoBehaviour : Component
	{
		internal static readonly List<MonoBehaviour> All = new List<MonoBehaviour>();

		private readonly Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

		private bool started;

		public MonoBehaviour() => MonoBehaviour.All.Add(this);

		public void StartCoroutine(IEnumerator routine)
		{
			if (!routine.MoveNext())
			{
				this.routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			this.routines[routine] = Time.time + (wait == null ? 0f : wait.seconds);
		}

		internal void Frame()
		{
			KeyValuePair<IEnumerator, float>[] waiting = this.routines.ToArray();
			if (!this.started)
			{
				this.started = true;
				IEnumerator routine = this.Call("Start") as IEnumerator;
				if (routine != null)
				{
					this.StartCoroutine(routine);
				}
			}
			this.Call("Update");
			foreach (KeyValuePair<IEnumerator, float> routine in waiting)
			{
				if (Time.time >= routine.Value)
				{
					this.StartCoroutine(routine.Key);
				}
			}
		}
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Time
	{
		public static float timeScale = 1f, deltaTime, time;

		public static void Run(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds * 60f); frame++)
			{
				Time.deltaTime = Time.timeScale / 60f;
				Time.time += Time.deltaTime;
				foreach (MonoBehaviour behaviour in MonoBehaviour.All.ToArray())
				{
					if (behaviour.gameObject && behaviour.gameObject.activeSelf)
					{
						behaviour.Frame();
					}
				}
			}
		}
	}

	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		private static readonly Dictionary<string, int> Prefs = File.Exists(PlayerPrefs.FileName) ? File.ReadAllLines(PlayerPrefs.FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => PlayerPrefs.Prefs.TryGetValue(key, out int value) ? value : defaultValue;

		/// <summary>
		/// Each call rewrites PlayerPrefs.txt; Unity keeps prefs in platform storage and writes
		/// them on Save or on quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			PlayerPrefs.Prefs[key] = value;
			File.WriteAllLines(PlayerPrefs.FileName, PlayerPrefs.Prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public class AndroidJavaObject
	{
		private readonly string name;

		public AndroidJavaObject(string name) => this.name = name;

		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(this.name + "." + fieldName);

		/// <summary>
		/// Only logs the call; Unity invokes the Java method.
		/// </summary>
		public void Call(string methodName, params object[] args) => Debug.Log(this.name + "." + methodName + "(" + string.Join(", ", args) + ")");
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public readonly Button.ButtonClickedEvent onClick = new Button.ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			private Action listeners;

			public void AddListener(Action call) => this.listeners += call;

			public void Invoke() => this.listeners?.Invoke();
		}
	}
}
