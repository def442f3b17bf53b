// Stands in for Unity's engine (Canvas, RectTransform and the UnityEngine.UI parts used here) as plain state; not Unity's code.
namespace UnityEngine
{
	public class Canvas : Behaviour { public int sortingOrder; }

	// Kept as its own component here; its position members pass through to the object's transform.
	public class RectTransform : Component
	{
		public Vector2 sizeDelta = new Vector2(100, 100);
		public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
		public Vector3 localPosition { get { return transform.localPosition; } set { transform.localPosition = value; } }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; public Color color = Color.white; }
	public class Selectable : Behaviour { public bool interactable = true; }
	public class Button : Selectable { }
	public class Scrollbar : Selectable
	{
		float s = 0.2f;
		public float value;
		public float size { get { return s; } set { s = Mathf.Clamp01(value); } }   // Unity keeps it from 0 to 1
	}
	public class GraphicRaycaster : Behaviour { }
}
