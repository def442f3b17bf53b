/*
 * Moves a ranged enemy down from the top to a random height. Unless the hero is invisible, it then
 * plays an attack animation and fires one projectile, or two at level 2 and up, before removing
 * itself. Every wait is a distance divided by speed, so a faster scroll shortens the whole
 * sequence.
 */
using UnityEngine;
using System.Collections;

public class Goblin2Action : MonoBehaviour
{
    public GameObject projectile;
    float speed;
    Vector3 target;
    int lv;
    bool attack;
    player main;

    void Start()
    {
        // Level comes from the score at spawn: under 1000 is 1, under 4000 is 2, else 3.
        if (scoreDisplayer.score < 1000)
        {
            lv = 1;
        }
        else if (scoreDisplayer.score < 4000)
        {
            lv = 2;
        }
        else
        {
            lv = 3;
        }
        main = GameObject.Find("player").GetComponent<player>();
        // x is -16 to 15 and the stop height 25 to 34, both int ranges with the top excluded.
        transform.position = new Vector3(Random.Range(-16, 16), 50);
        speed = -staticSpeed.scrollingSpeed.y;
        target = new Vector3(transform.position.x, Random.Range(25, 35));
    }

    void Update()
    {
        if (!attack)
        {
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime * 1.5f);
            // MoveTowards lands exactly on the target, so this equality holds on arrival.
            if (transform.position.y == target.y)
            {
                if (player.stateHero == player.StateHero.invisibleHero)
                {
                    // An invisible hero is not attacked; the enemy is removed 2 seconds after
                    // arriving.
                    Destroy(gameObject, 2f);
                }
                else
                {
                    attack = true;
                    StartCoroutine(attackPlayer());
                }
            }
        }
    }

    IEnumerator attackPlayer()
    {
        // With speed 20: 0.25 s to the animation, 0.15 s to the shot, and the projectile lasts 2
        // s; at level 1 the enemy is removed 1.5 s after the shot, with its end effect at 1.45 s.
        yield return new WaitForSeconds(5 / speed);
        callAnimation();
        yield return new WaitForSeconds(3 / speed);
        GameObject projectile1 = Instantiate(projectile, new Vector3(transform.position.x - 4, transform.position.y - 4), transform.rotation) as GameObject;
        main.createSoundAttack(name);
        // Destroy timers count from this call, not from the end of the coroutine.
        Destroy(projectile1, 40 / speed);
        if (lv == 1)
        {
            Destroy(gameObject, 30 / speed);
            yield return new WaitForSeconds(29 / speed);
            main.createEffectEnd(name, transform.position);
        }
        else
        {
            yield return new WaitForSeconds(10 / speed);
            callAnimation();
            yield return new WaitForSeconds(3 / speed);
            GameObject projectile2 = Instantiate(projectile, new Vector3(transform.position.x - 4, transform.position.y - 4), transform.rotation) as GameObject;
            main.createSoundAttack(name);
            Destroy(projectile2, 40 / speed);
            Destroy(gameObject, 30f / speed);
            yield return new WaitForSeconds(29 / speed);
            main.createEffectEnd(name, transform.position);
        }

    }

    void callAnimation()
    {
        // Plays the attack once on track 1.
        GetComponent<SkeletonAnimation>().state.SetAnimation(1, "Aattack-Firemage", false);
    }
}
