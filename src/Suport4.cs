/*
 * Runs a pet's melee strike as a timed coroutine while Update steers the pet: while moveAttack is
 * set it flies at 200 units per second to a point 4 left of and 5 below the target, and once the
 * target is gone it moves straight back to the height it started from. The strike lasts about 1 s
 * in total. During the first 0.6 s of it the pet's collider is off. After 0.4 s the target is
 * destroyed with its death effect and coins.
 */
using UnityEngine;
using System.Collections;

public class Suport4 : MonoBehaviour
{
	private bool moveAttack;

	private Transform target;

	private float offy;

	private void Update ()
	{
		if (this.moveAttack && this.target != null)
		{
			// The two-argument Vector3 constructor sets z to 0.
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(this.target.position.x - 4f, this.target.position.y - 5f), Time.deltaTime * 200f);
		}
		else if (this.moveAttack && this.target == null)
		{
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, this.offy), Time.deltaTime * 200f);
		}
	}

	public IEnumerator MeleeAttack (GameObject enemy, player main)
	{
		this.moveAttack = true;
		this.offy = transform.position.y;
		this.target = enemy.transform;
		gameObject.collider.enabled = false;
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<ChangeSkinPet>().ChangeSkinAttack();
		main.createSoundAttack("pet4");
		yield return new WaitForSeconds(0.2f);
		// Unity's == null is true for an object already destroyed, so an enemy removed elsewhere
		// during the wait is skipped here and the pet just returns.
		if (this.target != null)
		{
			main.createEffectEnemyDie(this.target.name, this.target.position);
			main.createCoinEnemy(this.target.name, this.target.position);
			Destroy(this.target.gameObject);
		}
		yield return new WaitForSeconds(0.2f);
		gameObject.collider.enabled = true;
		gameObject.GetComponent<ChangeSkinPet>().ChangeSkinCoolDown(true);
		yield return new WaitForSeconds(0.4f);
		this.moveAttack = false;
	}

	public void Attack (GameObject enemy, player main)
	{
		StartCoroutine(this.MeleeAttack(enemy, main));
	}
}
