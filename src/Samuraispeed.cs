/*
 * Waits -30 / scrollingSpeed.y seconds (3 s when y is -10), then sets this object's treeTranslate
 * speed to 3.
 */
using UnityEngine;

public class Samuraispeed : MonoBehaviour
{
	private void Start ()
	{
		Invoke("EnemyAttack", -30f / staticSpeed.scrollingSpeed.y);
	}

	private void Update ()
	{
	}

	private void EnemyAttack ()
	{
		GetComponent<treeTranslate>().speed = 3f;
	}
}
