// Stands in for Unity's engine (Input, KeyCode) so the scripts here can run without Unity; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27, Space = 32, Mouse0 = 323 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static Vector3 mouse;
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
	}
}
