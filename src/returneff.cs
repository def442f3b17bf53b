/*
 * Uses a grey (0.5) tint as a button's pressed look and turns it back to white. A grey tint is
 * cleared after 0.3 s unless the object is locked. The object named cacuoc starts greyed, locked
 * and without its collider when keysu is below 10. The objects setting and pause are reset to
 * white about every 0.5 s of real time, by a countdown on unscaled time that also runs while the
 * game is paused.
 */
using UnityEngine;

public class returneff : MonoBehaviour
{
	private SpriteRenderer myspriterender;

	private float countdown;

	private bool blockme;

	private void Start()
	{
		this.myspriterender = GetComponent<SpriteRenderer>();
		if (gameObject.name == "cacuoc" && PlayerPrefs.GetInt("keysu") < 10)
		{
			this.blockme = true;
			this.myspriterender.color = new Color(0.5f, 0.5f, 0.5f);
			gameObject.transform.collider.enabled = false;
		}
	}

	private void Update()
	{
		if (this.myspriterender.color == new Color(0.5f, 0.5f, 0.5f) && !this.blockme)
		{
			// This runs on each frame the sprite stays grey, so several restores get queued; the
			// first one to fire makes it white.
			Invoke("callreturncolor", 0.3f);
		}
		if (gameObject.name == "setting" || gameObject.name == "pause")
		{
			// Re-arming whenever the countdown is back at 0 makes this a repeating 0.5 s reset
			// rather than a single one.
			if (this.countdown == 0f)
			{
				this.countdown = 0.5f;
			}
		}
		if (this.countdown > 0f)
		{
			this.countdown -= Time.unscaledDeltaTime;
		}
		if (this.countdown < 0f)
		{
			this.myspriterender.color = new Color(1f, 1f, 1f);
			this.countdown = 0f;
		}
	}

	private void callreturncolor()
	{
		this.myspriterender.color = new Color(1f, 1f, 1f);
	}
}
