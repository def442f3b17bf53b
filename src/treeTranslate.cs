/*
 * Moves the object each frame by the shared scroll speed times speed, in local space, and destroys
 * it below y -50.
 */
using System;
using UnityEngine;

public class treeTranslate : MonoBehaviour
{
	private Transform thistransform;

	public float speed = 1f;

	private void Start()
	{
	}

	private void Update()
	{
		transform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime * this.speed);
		if (transform.position.y < -50f)
		{
			Destroy(gameObject);
		}
	}
}
