/*
 * Places an enemy at a random whole x from -6 to 5. It then paces it sideways at a speed scaled by
 * player.health, so a health of 0 freezes it. Past x 8 or -8 it reverses and mirrors its x scale.
 * It is destroyed below y -30.
 */
using UnityEngine;
using System;

public class verticalMovementEnemy : MonoBehaviour
{
	private Vector3 originalPosition;
	private Transform myTransform;
	private float changedTime;
	public float moveMentSpeed;

	private void Start ()
	{
		this.myTransform = transform;
		this.originalPosition = this.myTransform.position;
		this.myTransform.position = new Vector3(UnityEngine.Random.Range(-6, 6), this.originalPosition.y, this.originalPosition.z);
		this.myTransform.localScale = new Vector3(-0.2578824f, -3.943118f, 0f);
	}

	private void Update ()
	{
		this.myTransform.Translate(this.moveMentSpeed * Time.deltaTime * player.health, 0f, 0f);
		// Checking the bounds at most every 0.3 s lets the enemy move back inside before the next
		// check, instead of flipping direction again on each frame while it is still past the
		// edge.
		if (Time.timeSinceLevelLoad - this.changedTime > 0.3f)
		{
			this.changedTime = Time.timeSinceLevelLoad;
			if (this.myTransform.position.x > 8f)
			{
				this.moveMentSpeed *= -1f;
				this.myTransform.localScale = new Vector3(-0.2578824f, -3.943118f, 0f);
			}
			else if (this.myTransform.position.x < -8f)
			{
				this.moveMentSpeed *= -1f;
				this.myTransform.localScale = new Vector3(0.2578824f, -3.943118f, 0f);
			}
		}
		if (transform.position.y < -30f)
		{
			Destroy(gameObject);
		}
	}
}
