// Stands in for Unity's engine (Application, Screen, Debug, device facts) so the scripts here can run without Unity; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static int level = -1;
		internal static string levelName = "";
		/// <summary>
		/// In this stub the platform is always Android and isEditor and isWebPlayer are always
		/// false, whereas Unity reports the platform the game actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static bool isWebPlayer { get { return false; } }
		public static NetworkReachability internetReachability { get { return Host.reachability; } }
		public static int loadedLevel { get { return level; } }
		public static string loadedLevelName { get { return levelName; } }

		public static void LoadLevel(int index) { Host.pendingLevel = Host.CheckLevel(index); }
		public static void LoadLevel(string name) { Host.pendingLevel = Host.LevelIndex(name); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { level = Host.LevelIndex(name) };
			Host.asyncOps.Add(op);
			return op;
		}
		public static AsyncOperation LoadLevelAsync(int index)
		{
			var op = new AsyncOperation { level = Host.CheckLevel(index) };
			Host.asyncOps.Add(op);
			return op;
		}

		public static void Quit()
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.comps.ToArray())
						if (c is MonoBehaviour && !c.destroyed) Engine.Call(c, "OnApplicationQuit");
			Host.quit = true;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 480 by 800 here, unlike Unity, which reports the real display
		/// size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	public static class SystemInfo { public static string deviceUniqueIdentifier { get { return "host-device"; } } }

	public static class QualitySettings
	{
		internal static int quality = 3;
		public static int GetQualityLevel() { return quality; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}
