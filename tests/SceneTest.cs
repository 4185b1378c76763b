using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene with PlayerPrefs cleared, and builds its objects as a scene
/// file would.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		SceneManager.LoadScene("test");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}

	protected static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, bool active = true)
	{
		var gameObject = new GameObject(name) { tag = tag };
		if (parent != null)
			gameObject.transform.SetParent(parent.transform);
		gameObject.SetActive(active);
		return gameObject;
	}

	/// <summary>
	/// What Debug.Log wrote while the action ran.
	/// </summary>
	protected static string Logged(Action action)
	{
		var console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 1e-4f; t += 0.1f)
			Engine.Frame(0.1f);
	}
}
