// Stands in for Unity's engine (Time) so the scripts here can run without Unity; not Unity's code.
namespace UnityEngine
{
	public static class Time
	{
		// Sums are kept in double so that long runs stay on whole steps.
		internal static double t, ut, sinceLoad;
		internal static float dt, udt;
		public static float timeScale = 1f;
		public static float time { get { return (float)t; } }
		public static float deltaTime { get { return dt; } }
		public static float unscaledTime { get { return (float)ut; } }
		public static float unscaledDeltaTime { get { return udt; } }
		public static float timeSinceLevelLoad { get { return (float)sinceLoad; } }
	}
}
