// Stand-in for the Unity engine: only the members that the scripts call, doing their work on the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	public class MonoBehaviour
	{
		/// <summary>
		/// Runs the whole routine at once and blocks the thread for each WaitForSeconds, unlike
		/// Unity, which returns at the first yield and resumes the routine on later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
				if (routine.Current is WaitForSeconds wait)
					Thread.Sleep((int)(wait.seconds * 1000));
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf;

		public GameObject(string name, bool activeSelf)
		{
			this.name = name;
			this.activeSelf = activeSelf;
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf)
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Console.WriteLine("scene " + index + " loaded");
		}
	}
}
