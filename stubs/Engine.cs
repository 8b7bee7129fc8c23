// A stand-in for the Unity engine: objects, components and the frames that call the scripts' messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<Behaviour> behaviours = new List<Behaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool running;
		internal static int frame;

		public static void Reset()
		{
			behaviours.Clear();
			coroutines.Clear();
			running = false;
			Time.time = 0;
			Input.axes.Clear();
			Application.loadedLevelName = null;
			Application.openedURL = null;
		}

		// One frame: a click (screen pixels from the top left) and a released key last for it alone.
		public static void Frame(Vector2? click = null, KeyCode? key = null)
		{
			GUI.click = click;
			Input.keyUp = key;
			GUI.lines.Clear();
			if (!running)
			{
				running = true;
				foreach (Behaviour behaviour in behaviours.ToArray())
				{
					if (behaviour.live) behaviour.Call("OnEnable");
				}
			}
			Send("Update");
			foreach (Coroutine coroutine in coroutines.ToArray()) coroutine.Step();
			coroutines.RemoveAll(coroutine => coroutine.done);
			Send("LateUpdate");
			Send("OnGUI");
			Time.time += Time.deltaTime;
			frame++;
		}

		static void Send(string message)
		{
			foreach (Behaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.live && !behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
				if (!behaviour.live) continue;
				GUI.changed = false;
				GUI.color = Color.white;
				behaviour.Call(message);
			}
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		/// <summary>
		/// Marks the object, and a GameObject's components, as destroyed at once and sends no
		/// OnDisable or OnDestroy. Unity instead sends those messages and defers destruction to the
		/// end of the current update.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject) gameObject.components.ForEach(component => component.destroyed = true);
			Engine.behaviours.RemoveAll(behaviour => behaviour.destroyed);
		}

		// The stand-in loads no scene, so it unloads nothing either.
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
		}

		/// <summary>
		/// Sends no Awake, and before the first frame it leaves OnEnable to that frame. Unity
		/// instead calls Awake and OnEnable inside AddComponent on an active object.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			if (component is Behaviour behaviour)
			{
				Engine.behaviours.Add(behaviour);
				if (Engine.running) behaviour.Call("OnEnable");
			}
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		/// <summary>
		/// Only sets the flag. Unity also sends OnEnable or OnDisable to the object's enabled
		/// scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool started;
		internal bool live => isEnabled && gameObject.activeSelf;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (Engine.running && gameObject.activeSelf) Call(value ? "OnEnable" : "OnDisable");
			}
		}

		// Messages are found by name, as Unity does; an IEnumerator one runs as a coroutine.
		internal void Call(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			if (method?.Invoke(this, null) is IEnumerator routine) ((MonoBehaviour)this).StartCoroutine(routine);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			coroutine.Step();
			if (!coroutine.done) Engine.coroutines.Add(coroutine);
			return coroutine;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		Func<bool> ready = () => true;
		int frame = -1;

		// Goes on to the next yield once what it waits for is over, at most once a frame.
		internal void Step()
		{
			if (owner.destroyed) done = true;
			if (done || frame == Engine.frame || !ready()) return;
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			frame = Engine.frame;
			ready = routine.Current switch
			{
				WaitForSeconds wait => WaitUntil(Time.time + wait.seconds),
				WWW www => () => www.isDone,
				IEnumerator nested => owner.StartCoroutine(nested).Ended,
				_ => () => true,
			};
		}

		static Func<bool> WaitUntil(float time) => () => Time.time >= time;

		bool Ended() => done;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward { set => rotation = Quaternion.LookRotation(value); }
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public Color color;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUISkin : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public static Texture2D whiteTexture = new Texture2D { name = "white" };
	}

	public class AssetBundle : Object
	{
		public byte[] bytes;
	}

	public class ExecuteInEditMode : Attribute { }
}
