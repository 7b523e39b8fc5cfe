using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new start does, from an empty save, and plays it through the
/// start's own scenes with a player's lines.
/// </summary>
public abstract class GameTest
{
	/// <summary>
	/// The game's static state as a new start has it, from an empty save; the saved values
	/// themselves are kept apart, so that a restart keeps them.
	/// </summary>
	private static Dictionary<FieldInfo, object> fresh = Fresh();
	private StringWriter output = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Restart();
	}

	private static Dictionary<FieldInfo, object> Fresh()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		return typeof(GameConstant).Assembly.GetTypes()
			.Where(t => !t.Name.StartsWith("<") && t != typeof(PlayerPrefs))
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.ToDictionary(f => f, f => Copy(f.GetValue(null)));
	}

	private static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value is ICollection ? Activator.CreateInstance(value.GetType(), value) : value;
	}

	/// <summary>
	/// Starts the game again, its static state as new, the saved game kept.
	/// </summary>
	protected void Restart()
	{
		foreach (KeyValuePair<FieldInfo, object> field in fresh)
		{
			field.Key.SetValue(null, Copy(field.Value));
		}
		Console.SetOut(output);
		Program.Start();
	}

	protected void Play(params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Run(line);
		}
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	protected string Printed()
	{
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	protected GameObject Find(string path)
	{
		return Program.Find(path);
	}

	protected bool Shown(string path)
	{
		return Find(path).activeInHierarchy;
	}

	protected string Label(string path)
	{
		return Find(path).GetComponent<Text>().text;
	}

	protected float Fill(string path)
	{
		return Find(path).GetComponent<Image>().fillAmount;
	}

	protected void ToCars()
	{
		Play("MainMenu Main_Paly_BtnOnclick", "wait 0.3");
	}

	protected void ToLoading()
	{
		Play("CarSelection Start_Btn", "LevelSelection OnLevelSelection 1", "LevelSelection OnSelectLevel",
			"ModeSelection OnMasterRaceMode", "ModeSelection OnSelect");
	}

	protected void ToRace()
	{
		ToLoading();
		Play("wait 3");
	}
}
