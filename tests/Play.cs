// Starts the game on the example's scene, with its own save file, and plays it
// as a player does: taps, keys and waiting.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected GameObject camera;

	protected Play()
	{
		// Set before DeleteAll saves, so the tests write a file in the temp folder and not the one
		// in the home folder.
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(Path.GetTempPath(), "game-tests", "prefs"));
		GoogleIAB.PayInTests(false);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		PlayerLoop.Clear();
		PlayerPrefs.DeleteAll();
		Restart();
	}

	// A new start of the program: what was saved stays.
	protected void Restart()
	{
		AdMobAndroid.Log.Clear();
		camera = Scene.Build();
		// One frame so Awake and Start have run before a test looks at the scene.
		PlayerLoop.Frame();
	}

	// Starts again on a save that holds these values.
	protected void StartWith(params (string key, int value)[] saved)
	{
		foreach (var pref in saved) PlayerPrefs.SetInt(pref.key, pref.value);
		PlayerPrefs.Save();
		Restart();
	}

	// What the game and the stand-ins print while it plays.
	protected static string Printed(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			play();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected GameManager Game { get { return (GameManager)camera.GetComponent(typeof(GameManager)); } }

	protected static GameObject Object(string tag) { return GameObject.FindGameObjectWithTag(tag); }

	protected static void Tap(string tag) { PlayerLoop.Tap(Object(tag)); }

	protected static void Wait(float seconds) { PlayerLoop.Run(seconds); }

	protected static string Text(string tag) { return Object(tag).GetComponent<TextMesh>().text; }

	protected static Vector3 Position(string tag) { return Object(tag).transform.localPosition; }

	protected static int FrameOf(string tag) { return Object(tag).GetComponent<scriptAnimation>().indexOfFrameToUse; }

	protected static float CameraY { get { return Camera.main.transform.localPosition.y; } }

	protected static int Coins { get { return int.Parse(Text("display.XP")); } }

	protected T Field<T>(string name)
	{
		// Throws NullReferenceException when GameManager has no non-public instance field of that
		// name.
		return (T)typeof(GameManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Game);
	}
}
