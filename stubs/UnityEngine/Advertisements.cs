// Stands in for Unity's video ads service (UnityEngine.Advertisements) so the scripts here can run; no ads shown; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool initialized;
		// Zones shown (null for the default zone), for tests to read.
		public static readonly List<string> shows = new List<string>();
		public static void Initialize(string appId, bool testMode) { initialized = true; }
		public static bool isReady() { return initialized; }
		public static void Show(string zoneId, ShowOptions options)
		{
			shows.Add(zoneId);
			if (options != null && options.resultCallback != null) options.resultCallback(Host.adResult);
		}
	}
}
