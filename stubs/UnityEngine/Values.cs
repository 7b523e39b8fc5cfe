// Stand-in for the game engine (UnityEngine): its values, saved preferences, application, sound
// and render components, kept plain. What a player would hear, or what leaves the game, prints a
// line as it happens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public static Vector2 zero
		{
			get { return new Vector2(); }
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	/// <summary>
	/// Kept as the Euler angles it was made from.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}

		public override string ToString()
		{
			return eulerAngles.ToString();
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

		public static Color red
		{
			get { return new Color(1f, 0f, 0f, 1f); }
		}

		public static Color yellow
		{
			get { return new Color(1f, 0.92f, 0.016f, 1f); }
		}

		public static Color green
		{
			get { return new Color(0f, 1f, 0f, 1f); }
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("[log] " + message);
		}
	}

	/// <summary>
	/// Values by key; a key never set reads 0. Save writes them to a file beside the running
	/// program, which the next run reads back.
	/// </summary>
	public static class PlayerPrefs
	{
		private static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		private static Dictionary<string, string> values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		public static int GetInt(string key)
		{
			return values.ContainsKey(key) ? int.Parse(values[key], CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key)
		{
			return values.ContainsKey(key) ? float.Parse(values[key], CultureInfo.InvariantCulture) : 0f;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		public static void Save()
		{
			// In this stub, values reach the file only when Save is called. Unity also writes
			// PlayerPrefs to disk when the application quits.
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		/// <summary>
		/// The build's settings, which the start sets.
		/// </summary>
		public static string identifier = string.Empty;
		public static string companyName = string.Empty;
		public static event Action quitting;

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(index);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("[link] " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("[quit]");
			if (quitting != null)
			{
				quitting();
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Console.WriteLine("[sound] " + clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("[sound] " + clip);
		}
	}

	public class Collider : Component
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Shader : Object
	{
		/// <summary>
		/// This stub always returns a new shader with the given name, unlike Unity, which returns
		/// null when no shader of that name is found.
		/// </summary>
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Shader shader;
		private Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string name, Color value)
		{
			colors[name] = value;
		}

		public Color GetColor(string name)
		{
			return colors[name];
		}

		public override string ToString()
		{
			return shader + string.Concat(colors.Select(c => " " + c.Key + " " + c.Value));
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}
}
