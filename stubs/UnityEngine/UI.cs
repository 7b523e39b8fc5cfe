// Stand-in for the game engine's UI and scene loading (UnityEngine.UI,
// UnityEngine.SceneManagement), kept plain: nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1f;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}
}

namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The build's scenes in build order, each with what lays it out; the start fills it in.
		/// </summary>
		public static List<(string name, Action layout)> scenesInBuild = new List<(string name, Action layout)>();
		internal static int pending = -1;

		/// <summary>
		/// The scene loads when the engine next settles, after the running click or frame.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			pending = sceneBuildIndex;
		}

		public static void LoadScene(string sceneName)
		{
			pending = scenesInBuild.FindIndex(s => s.name == sceneName);
		}
	}
}
