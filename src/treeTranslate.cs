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
		// Moves by the shared scroll velocity times speed and is destroyed below y = −50.
		base.transform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime * this.speed);
		if (base.transform.position.y < -50f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
