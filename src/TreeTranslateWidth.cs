/*
 * Moves the object each frame by the shared scroll speed with its x and y swapped, times speed, in
 * local space; objects named with Dwarf are destroyed above y 50, all others below y -50.
 */
using System;
using UnityEngine;

public class TreeTranslateWidth : MonoBehaviour
{
	private Transform thisTransform;

	public float speed = 1f;

	private Vector3 speedTranslate;

	private void Start()
	{
		this.thisTransform = transform;
		this.speedTranslate = new Vector3(staticSpeed.scrollingSpeed.y, staticSpeed.scrollingSpeed.x, staticSpeed.scrollingSpeed.z);
	}

	private void Update()
	{
		this.thisTransform.Translate(this.speedTranslate * Time.deltaTime * this.speed);
		if (gameObject.name.Contains("Dwarf"))
		{
			if (transform.position.y > 50f)
			{
				Destroy(gameObject);
			}
		}
		else if (transform.position.y < -50f)
		{
			Destroy(gameObject);
		}
	}
}
