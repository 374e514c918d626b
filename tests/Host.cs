using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share statics (PlayerPrefs, the missions' counters, the live objects).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for the tests: makes a scene's objects, sends them their messages,
/// moves the clock and hears what the stand-ins say on the console.
/// </summary>
static class Host
{
	public static T Make<T>(string name = "Object") where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	public static GameObject Panel(string name, bool active)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(active);
		return panel;
	}

	public static void Send(string message, params Component[] scripts)
	{
		foreach (Component script in scripts) script.gameObject.SendMessage(message);
	}

	public static void Frame(float deltaTime, params Component[] scripts)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		Send("Update", scripts);
	}

	/// <summary>What the stand-ins said on the console while the action ran.</summary>
	public static string Heard(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter heard = new StringWriter();
		Console.SetOut(heard);
		try { action(); } finally { Console.SetOut(console); }
		return heard.ToString();
	}

	public static int Count(string text, string part)
	{
		return text.Split(part).Length - 1;
	}
}
