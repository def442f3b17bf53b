/*
 * Spawns an archer at a random x from −7 to 12 and y 30, then plays start effects. It schedules an
 * attack animation and a projectile, and ends itself after two seconds with matching effects.
 * While the hero is invisible, both the animation and the shot are skipped.
 */
using UnityEngine;

public class EnemyArcher : MonoBehaviour {
    public GameObject projectile;
    private player main;
    private Vector3 position;

    // Use this for initialization
    void Start () {
        transform.position = new Vector3(Random.Range(-7, 13), 30);
        main = GameObject.Find("player").GetComponent<player>();
        main.createEffectStart(gameObject.name, transform.position);
        main.createSoundStart(gameObject.name);       
        // The delays divide by the scroll speed, clamped to at least 20, so they are at most 0.5
        // and 0.7 seconds. At speed 40 they become 0.25 and 0.35.
        Invoke("Animation" , (10) / (staticSpeed.scrollingSpeed.y > 20 ? staticSpeed.scrollingSpeed.y : 20));
        Invoke("Attack", (14) / (staticSpeed.scrollingSpeed.y > 20 ? staticSpeed.scrollingSpeed.y : 20));
        Invoke("Destroy", 2);
        Destroy(gameObject, 2);
    }

    // Update is called once per frame
    void Update () {
	
	}
    void Animation()
    {
        if (player.stateHero == player.StateHero.invisibleHero) return;
        main.createSoundAttack(gameObject.name);
        GetComponent<SkeletonAnimation>().loop = false;
        GetComponent<SkeletonAnimation>().AnimationName = "Attack-Archer";
    }

    void Attack()
    {
        if (player.stateHero == player.StateHero.invisibleHero) return;
        // The shot starts two units left of and below the archer.
        position = new Vector3(transform.position.x - 2, transform.position.y - 2);
        Instantiate(projectile, position, projectile.transform.rotation);
    }
    void Destroy()
    {
        main.createEffectStart(gameObject.name, transform.position);
        main.createSoundStart(gameObject.name);
    }
}
