/*
 * Scrolls this renderer's material texture by adding uvAnimationRate per second to its offset;
 * rate (1,0) moves one tile width per second.
 */
using UnityEngine;

public class scrollWAll : MonoBehaviour
{
	public int materialIndex;

	public Vector2 uvAnimationRate = new Vector2(1f, 0f);

	public string textureName = "_MainTex";

	private Vector2 uvOffset = Vector2.zero;

	private void LateUpdate()
	{
		this.uvOffset += this.uvAnimationRate * Time.deltaTime;
		renderer.material.SetTextureOffset(this.textureName, this.uvOffset);
	}
}
