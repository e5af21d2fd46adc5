// Does the engine's part: builds the scenes' objects, calls their lifecycle methods and sends typed button clicks.
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Finds an instance method by name, public or not, so private Unity messages such as Start or
	/// Update can be run, and invokes it with no arguments.
	/// </summary>
	public static void Call(object script, string method)
	{
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(script, null);
	}

	public static UILevelSelection BuildLevelSelection()
	{
		var levels = new UILevelSelection();
		levels.levelsSelection = new GameObject("levelsSelection", true);
		levels.mainMenu = new GameObject("mainMenu", false);
		levels.forwardButton = new GameObject("forwardButton", true);
		levels.previousButton = new GameObject("previousButton", true);
		levels.loadingScreen = new GameObject("loadingScreen", false);
		levels.levelArray = new GameObject[10];
		for (int i = 0; i < 10; i++)
			levels.levelArray[i] = new GameObject("level " + i, i == 0);
		levels.PlayButton = new GameObject("PlayButton", true);
		levels.LockImage = new GameObject("LockImage", false);
		// Engine order: OnEnable, then Start, then one Update as the first frame, all after every
		// field is set.
		Call(levels, "OnEnable");
		Call(levels, "Start");
		Call(levels, "Update");
		return levels;
	}

	public static void Click(UILevelSelection levels, string handler)
	{
		// GetMethod with no flags sees only public methods, inherited ones too; the declaring-type
		// check rejects those from MonoBehaviour or object, so only handlers UILevelSelection
		// itself declares act as buttons.
		if (typeof(UILevelSelection).GetMethod(handler)?.DeclaringType != typeof(UILevelSelection))
			Console.WriteLine("no button calls " + handler);
		else
		{
			Call(levels, handler);
			// An Update follows each click, as the next frame would.
			Call(levels, "Update");
		}
	}

	static void Main(string[] args)
	{
		foreach (string arg in args)
		{
			// Each argument is key=value and seeds PlayerPrefs, e.g. locklevel=3 stores 3 under
			// locklevel.
			string[] pair = arg.Split('=');
			PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		}
		var splash = new UISplashScreen();
		Call(splash, "Awake");
		Call(splash, "Start");
		var levels = BuildLevelSelection();
		string line;
		while ((line = Console.ReadLine()) != null)
			Click(levels, line);
	}
}
