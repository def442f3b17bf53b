/*
 * An enemy picks a level from scoreDisplayer.score, then runs a timed coroutine: attack animation,
 * a projectile spawned 4 units left of and below it, an attack sound, and self-destruction with an
 * end effect. Every wait is divided by speed, the negated scrolling y speed, so faster scrolling
 * shortens the whole sequence.
 */
using UnityEngine;
using System.Collections;
using Spine;
using System.Collections.Generic;
public class boomEnemy : MonoBehaviour
{
		public GameObject projectile;
		private float speed;
		private int lv;
		private player main;

		// Use this for initialization
		void Start ()
		{	 
				// Scores below 1000 give level 1, below 4000 level 2, otherwise level 3. Only
				// level 1 behaves differently: it attacks once instead of twice.
				if (scoreDisplayer.score < 1000) {
						lv = 1;
				} else if (scoreDisplayer.score < 4000) {
						lv = 2;
				} else {
						lv = 3;
				}

				main = GameObject.Find ("player").GetComponent<player> ();
				speed = -staticSpeed.scrollingSpeed.y;
				// With an invisible hero, the enemy never attacks and is removed after 2 seconds.
				if (player.stateHero == player.StateHero.invisibleHero) {
						Destroy (this.gameObject, 2f);
						return;
				}
				StartCoroutine (attackPlayer ());
		}
	
		IEnumerator attackPlayer ()
		{
				// Example: with speed 10, this wait lasts 0.5 seconds and the wind-up before the
				// shot lasts 0.3 seconds.
				yield return new WaitForSeconds (5f / speed);

				callAnimation ();
				yield return new WaitForSeconds (3f / speed);
				Instantiate (projectile, new Vector3 (this.transform.position.x - 4, this.transform.position.y - 4), projectile.transform.rotation);
				main.createSoundAttack (this.gameObject.name);
				if (lv == 1) {
						// Removal is scheduled at 30/speed while the effect waits 29/speed, so the
						// effect appears just before the object disappears.
						Destroy (this.gameObject, 30f / speed);
						yield return new WaitForSeconds (29f / speed);
						main.createEffectEnd (this.gameObject.name, this.transform.position);
						yield return 1;
						yield break;
				}
		
		
				yield return new WaitForSeconds (10f / speed);
				callAnimation ();
				yield return new WaitForSeconds (3f / speed);
				Instantiate (projectile, new Vector3 (this.transform.position.x - 4, this.transform.position.y - 4), projectile.transform.rotation);
				main.createSoundAttack (this.gameObject.name);
				Destroy (this.gameObject, 30f / speed); 
				yield return new WaitForSeconds (29f / speed);
				main.createEffectEnd (this.gameObject.name, this.transform.position);
		}

		void callAnimation ()
		{
				GetComponent<SkeletonAnimation> ().state.SetAnimation (1, "Attack-Necromancer", false); 
 
		}
}
