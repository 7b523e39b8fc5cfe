using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start, in the engine's place: it loads the menu scene, then plays a player's lines from
/// standard input until they end: a click (OBJECT METHOD [ARGUMENT]), wait SECONDS, show OBJECT.
/// </summary>
public static class Program
{
	static void Main()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		Start();
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
			{
				Console.WriteLine("> " + line);
			}
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	/// <summary>
	/// Sets the build's settings and scenes, as a build would, and loads the first scene.
	/// </summary>
	public static void Start()
	{
		Application.identifier = "com.example.buggyracing";
		Application.companyName = "Example Studio";
		SceneManager.scenesInBuild.Add(("Menu", Scenes.Menu));
		SceneManager.scenesInBuild.Add(("Training", () => Scenes.Race(false)));
		SceneManager.scenesInBuild.Add(("Race", () => Scenes.Race(true)));
		SceneManager.LoadScene(0);
		Engine.Settle();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2)
		{
			return;
		}
		if (words[0] == "wait")
		{
			Engine.Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
			return;
		}
		string name = words[0] == "show" ? words[1] : words[0];
		GameObject target = Find(name);
		if (target == null)
		{
			Console.WriteLine(name + ": no such object");
		}
		else if (words[0] == "show")
		{
			Show(target);
		}
		else if (!target.activeInHierarchy)
		{
			Console.WriteLine(name + ": hidden");
		}
		else
		{
			Click(target, words[1], words.Length > 2 ? words[2] : null);
		}
	}

	/// <summary>
	/// A button's OnClick: the method runs on each script of the object that has it.
	/// </summary>
	static void Click(GameObject target, string method, string argument)
	{
		MonoBehaviour[] scripts = target.GetComponents<MonoBehaviour>().Where(s => Method(s, method) != null).ToArray();
		if (scripts.Length == 0)
		{
			Console.WriteLine(target.name + ": no " + method);
		}
		foreach (MonoBehaviour script in scripts)
		{
			ParameterInfo[] parameters = Method(script, method).GetParameters();
			object[] arguments = parameters.Select(p => Argument(p.ParameterType, argument)).ToArray();
			Engine.Send(script, method, arguments);
		}
		Engine.Settle();
	}

	static MethodInfo Method(MonoBehaviour script, string method)
	{
		return script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}

	static object Argument(Type type, string word)
	{
		if (typeof(Component).IsAssignableFrom(type))
		{
			return Find(word).GetComponents<Component>().First(type.IsInstanceOfType);
		}
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The first object with that name, or that path of names (Parent/Child).
	/// </summary>
	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		return Engine.objects.FirstOrDefault(o => Named(o.transform, names, names.Length - 1));
	}

	static bool Named(Transform transform, string[] names, int last)
	{
		return transform != null && transform.gameObject.name == names[last] && (last == 0 || Named(transform.parent, names, last - 1));
	}

	/// <summary>
	/// Whether the object is active, then each of its components with its public values.
	/// </summary>
	static void Show(GameObject target)
	{
		Console.WriteLine(target.name + ": " + (target.activeInHierarchy ? "active" : "hidden"));
		foreach (Component component in target.GetComponents<Component>())
		{
			Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", Values(component)));
		}
	}

	static string[] Values(Component component)
	{
		return component.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
			.Where(m => (m is FieldInfo || m is PropertyInfo) && m.DeclaringType.IsSubclassOf(typeof(Component)))
			.Select(m => m.Name + "=" + Format(m is FieldInfo f ? f.GetValue(component) : ((PropertyInfo)m).GetValue(component)))
			.ToArray();
	}

	static string Format(object value)
	{
		if (value == null)
		{
			return "null";
		}
		if (value is Component component)
		{
			return component.gameObject.name;
		}
		if (value is string text)
		{
			return "\"" + text + "\"";
		}
		if (value is IEnumerable list)
		{
			return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		}
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
