/*
 * Flies a thrown shuriken toward a point chosen once at Start, spinning 10 degrees per frame. Its
 * speed is -1.2 times the shared scroll y, e.g. 12 units per second when y is -10. It moves only
 * while its tag is exactly enemy.
 */
using UnityEngine;

public class shurikenEnemy : MonoBehaviour
{
	public Transform myTransform;

	public GameObject[] objects;

	public GameObject Shuriken;

	private float speed;

	public Vector3 target;

	public static int exlosionnum = 0;

	private int inverse = 1;

	private void Start()
	{
		this.myTransform = transform;
		this.attackPlayer();
		this.speed = staticSpeed.scrollingSpeed.y * -1.2f;
	}

	private void Update()
	{
		if (gameObject.tag == "enemy")
		{
			this.myTransform.position = Vector3.MoveTowards(this.myTransform.position, this.target, this.speed * Time.deltaTime);
			this.myTransform.Rotate(0f, 0f, 10 * this.inverse);
		}
	}

	private void OnDestroy()
	{
	}

	private void attackPlayer()
	{
		// The spawn side, x above 9 or not, picks both the spin direction and whether the target
		// lies to the left or the right.
		if (transform.position.x > 9f)
		{
			this.inverse = 1;
			// Ninja clones aim at a fixed point 40 below and 30 to the side of the origin; other
			// shurikens aim 15 sideways and 20 down from where they spawned.
			if (gameObject.name == "ninjaShuriken(Clone)")
			{
				Debug.Log("ninja!");
				this.target = new Vector3(-30f, -40f, 0f);
			}
			else
			{
				this.target = new Vector3(this.myTransform.position.x - 15f, this.myTransform.position.y - 20f, this.myTransform.position.z);
				Debug.Log("red-goleft!");
			}
		}
		else
		{
			this.inverse = -1;
			if (gameObject.name == "ninjaShuriken(Clone)")
			{
				this.target = new Vector3(30f, -40f, 0f);
			}
			else
			{
				this.target = new Vector3(this.myTransform.position.x + 15f, this.myTransform.position.y - 20f, this.myTransform.position.z);
				Debug.Log("red-goright!");
			}
		}
	}

	private void OnTriggerEnter(Collider a)
	{
	}
}
