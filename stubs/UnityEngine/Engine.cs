// Stand-in for the game engine (UnityEngine): its objects, components, the scripts' lifecycle,
// coroutines and frames, kept plain. Nothing is drawn and no physics runs; the start drives the
// frames and plays a player's clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies a game object with new components of the same types.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component component in source.GetComponents<Component>().Where(c => !(c is Transform)))
			{
				copy.AddComponent(component.GetType());
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}

		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			if (gameObject.activeInHierarchy)
			{
				Engine.Activate(gameObject, false);
			}
			gameObject.transform.SetParent(null);
			Engine.objects.RemoveAll(o => o.transform.IsChildOf(gameObject.transform));
		}

		/// <summary>
		/// Keeps a root object when another scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool kept;
		private bool active = true;
		private List<Component> components = new List<Component>();

		/// <summary>
		/// A new object in the loaded scene; it gets a RectTransform when one is among the types.
		/// </summary>
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			Engine.objects.Add(this);
			foreach (Type type in components.Where(t => t != typeof(RectTransform)))
			{
				AddComponent(type);
			}
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Scripts of an object that becomes active get Awake and OnEnable, those of one that is
		/// hidden get OnDisable and lose their coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy && !Engine.loading)
			{
				Engine.Activate(this, value);
			}
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script && activeInHierarchy && !Engine.loading)
			{
				Engine.Wake(script);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Looks on this object first, then up its parents.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localPosition;
		public Transform parent { get; private set; }

		public void SetParent(Transform newParent)
		{
			parent = newParent;
		}

		public bool IsChildOf(Transform other)
		{
			return this == other || (parent != null && parent.IsChildOf(other));
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			Engine.Step(coroutine);
			return coroutine;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal long resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The engine's loop, which the start drives: the loaded objects, game time and frames.
	/// </summary>
	public static class Engine
	{
		public const int FrameMilliseconds = 20;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool loading;
		private static long now;

		/// <summary>
		/// Lets game time pass frame by frame: scripts update and coroutines resume.
		/// </summary>
		public static void Wait(double seconds)
		{
			for (long end = now + (long)Math.Round(seconds * 1000); now < end;)
			{
				now += FrameMilliseconds;
				Settle();
				foreach (MonoBehaviour script in Running())
				{
					Send(script, "Update");
				}
				foreach (Coroutine coroutine in coroutines.Where(c => c.resumeAt <= now).ToArray())
				{
					if (coroutines.Contains(coroutine))
					{
						Step(coroutine);
					}
				}
				Settle();
			}
		}

		/// <summary>
		/// Loads a scene that was asked for, then starts each running script that has not started.
		/// </summary>
		public static void Settle()
		{
			while (true)
			{
				if (SceneManager.pending >= 0)
				{
					Load(SceneManager.pending);
					continue;
				}
				MonoBehaviour script = Running().FirstOrDefault(s => !s.started);
				if (script == null)
				{
					return;
				}
				script.started = true;
				Send(script, "Start");
			}
		}

		private static void Load(int index)
		{
			SceneManager.pending = -1;
			foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.kept).ToArray())
			{
				Object.Destroy(root);
			}
			int first = objects.Count;
			loading = true;
			SceneManager.scenesInBuild[index].layout();
			loading = false;
			Console.WriteLine("[scene] " + SceneManager.scenesInBuild[index].name + " loaded");
			foreach (GameObject gameObject in objects.Skip(first).Where(o => o.activeInHierarchy).ToArray())
			{
				foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
				{
					Wake(script);
				}
			}
		}

		internal static void Wake(MonoBehaviour script)
		{
			if (!script.awoken)
			{
				script.awoken = true;
				Send(script, "Awake");
			}
			if (script.enabled)
			{
				Send(script, "OnEnable");
			}
		}

		/// <summary>
		/// Wakes, or disables, the scripts under an object that turned active, or hidden.
		/// </summary>
		internal static void Activate(GameObject gameObject, bool active)
		{
			foreach (GameObject o in objects.Where(o => o.transform.IsChildOf(gameObject.transform) && ShownUnder(o, gameObject)).ToArray())
			{
				foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
				{
					if (active)
					{
						Wake(script);
					}
					else
					{
						coroutines.RemoveAll(c => c.owner == script);
						if (script.enabled)
						{
							Send(script, "OnDisable");
						}
					}
				}
			}
		}

		private static bool ShownUnder(GameObject gameObject, GameObject root)
		{
			return gameObject == root || (gameObject.activeSelf && ShownUnder(gameObject.transform.parent.gameObject, root));
		}

		internal static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = now + Math.Max(1, wait == null ? 0 : (long)Math.Round(wait.seconds * 1000));
		}

		private static MonoBehaviour[] Running()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToArray();
		}

		/// <summary>
		/// Calls a script's method by name, as the engine calls Start or Update, if it has one.
		/// </summary>
		public static void Send(MonoBehaviour script, string method, params object[] arguments)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null)
			{
				found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments.Length == 0 ? null : arguments, null);
			}
		}
	}
}
