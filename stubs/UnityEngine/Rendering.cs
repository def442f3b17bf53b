// Stands in for Unity's engine (renderers, materials, textures, sprites, text meshes, GUI textures, cameras) as plain state, nothing drawn; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class Font : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Material() { }
		public Material(Material source)
		{
			name = source.name; color = source.color; mainTexture = source.mainTexture;
			foreach (var p in source.offsets) offsets[p.Key] = p.Value;
		}
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return offsets.TryGetValue(propertyName, out var v) ? v : Vector2.zero; }
	}

	public class Renderer : Component
	{
		internal bool on = true;
		public Material sharedMaterial = new Material();
		[NonSerialized] bool ownMaterial;
		public int sortingOrder;
		public bool enabled { get { return on; } set { on = value; } }
		// As in Unity, the first use of material gives this renderer its own copy.
		public Material material
		{
			get { if (!ownMaterial) { sharedMaterial = new Material(sharedMaterial ?? new Material()); ownMaterial = true; } return sharedMaterial; }
			set { sharedMaterial = value; ownMaterial = true; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;
	}

	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public float depth;

		// The enabled camera of the first active object tagged MainCamera.
		public static Camera main { get { var go = GameObject.FindWithTag("MainCamera"); return go ? go.GetComponent<Camera>() : null; } }

		/// <summary>
		/// Always maps as an unrotated orthographic camera, whatever the orthographic flag says:
		/// the world point is the camera position plus the screen offset from the centre, times
		/// 2·orthographicSize/Screen.height. Unity also handles rotated and perspective cameras.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float k = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * k, c.y + (p.y - Screen.height / 2f) * k, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			float k = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / k + Screen.width / 2f, (w.y - c.y) / k + Screen.height / 2f, w.z - c.z);
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}
}
