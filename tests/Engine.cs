using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part for a test: a fresh frame of input, screen and preferences.
public abstract class Engine
{
	protected Engine()
	{
		Input.touches = new Touch[0];
		Input.mouseButtonsHeld.Clear();
		Input.mouseButtonsDown.Clear();
		Input.keysHeld.Clear();
		Application.platform = RuntimePlatform.WindowsPlayer;
		Application.loadedLevelName = null;
		PlayerPrefs.DeleteAll();
		Screen.width = 1300;
		Screen.height = 800;
		Time.deltaTime = 0.02f;
		k_GameManager.levelToLoad = null;
	}

	// A button at the given screen position, 100 pixels square.
	protected static GUITexture Button(GameObject gameObject, float x, float y)
	{
		GUITexture button = gameObject.AddComponent<GUITexture>();
		button.pixelInset = new Rect(x, y, 100, 100);
		return button;
	}

	protected static void Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseButtonsDown.Add(0);
		Input.mouseButtonsHeld.Add(0);
	}

	protected static void TouchAt(float x, float y, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
	}

	protected static Collider ColliderOn(string name, string tag = "Untagged")
	{
		GameObject other = new GameObject(name);
		other.tag = tag;
		return other.AddComponent<Collider>();
	}

	protected static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString();
	}
}
