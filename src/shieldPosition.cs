/*
 * Keeps a shield on its target's position each frame. Its scale moves at 100 units per second
 * toward (11, 11, 7.1) times the shared transisitionState, so 0 shrinks it away and 1 grows it to
 * full size. While its x scale is above 3 it spins. It is destroyed below y -30.
 */
using System;
using UnityEngine;

public class shieldPosition : MonoBehaviour
{
	public static int transisitionState = 0;

	public Transform target;

	public float smoothTime = 0.3f;

	public float rotateSpeed = -60f;

	private Transform thisTransform;

	private Vector2 velocity;

	public float speed;

	public float count;

	public Vector3 targetPosition;

	private void Start()
	{
		this.thisTransform = transform;
	}

	private void Update()
	{
		this.targetPosition = this.target.position;
		if (this.thisTransform.localScale.x > 3f)
		{
			// The spin direction depends on which side of x 5 the target is; Rotate here turns by
			// rotateSpeed degrees per frame, not per second.
			if (this.targetPosition.x > 5f)
			{
				this.thisTransform.Rotate(0f, 0f, -this.rotateSpeed);
			}
			else
			{
				this.thisTransform.Rotate(0f, 0f, this.rotateSpeed);
			}
		}
		this.thisTransform.position = this.targetPosition;
		this.count += this.speed * Time.deltaTime;
		// An int times Vector3 scales every axis, e.g. a state of 2 would give (22, 22, 14.2).
		Vector3 targetScale = new Vector3(11f, 11f, 7.1f) * shieldPosition.transisitionState;
		this.thisTransform.localScale = Vector3.MoveTowards(this.thisTransform.localScale, targetScale, Time.deltaTime * 100f);
		if (transform.position.y < -30f)
		{
			Destroy(gameObject);
		}
	}
}
