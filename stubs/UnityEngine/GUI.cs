// Stands in for Unity's engine (immediate-mode GUI: matrix, skin, Button) so the scripts here can run without Unity; nothing drawn; not Unity's code.
namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
		public Font font;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();

		// True in the frame of a press whose point (top-left origin, through the inverse of matrix) lies in the rect.
		public static bool Button(Rect position, string text) { return Pressed(position); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Pressed(position); }

		static bool Pressed(Rect r)
		{
			if (!Input.GetKeyDown(KeyCode.Mouse0)) return false;
			Vector3 p = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
			return r.Contains(matrix.inverse.MultiplyPoint(p));
		}

		internal static void Reset() { matrix = Matrix4x4.identity; skin = new GUISkin(); }
	}
}
