/*
 * Moves a projectile toward its assigned target and clears it away when the target is gone or
 * after one second. When it touches anything tagged with "enemy", it asks the scene's "player"
 * object for effects that depend on its own name and on the enemy's tag, then destroys both
 * objects.
 */
using UnityEngine;

public class AttackEnemy : MonoBehaviour
{
    public Transform target;


    void Start()
    {
        // This one-second lifetime holds even if the projectile never reaches its target.
        Destroy(gameObject, 1);
    }

    void Update()
    {
        
        // The target can be destroyed by other code first, and this makes the projectile follow
        // it.
        if (target == null)
        {
            Destroy(gameObject);
            return;
        }        
        
        // Dividing by timeScale keeps real-time speed steady: at timeScale 0.5 the step is 150/0.5
        // = 300 per game second. While paused (timeScale 0) the projectile waits.
        if (Time.timeScale > 0f)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, Time.deltaTime * 150 / Time.timeScale);
        }
        
    }

    void Attack()
    {
    }

    void OnTriggerEnter(Collider c)
    {
        
        // Contains accepts "enemy1", "enemy2" and any other tag holding "enemy". For other
        // matching tags no enemy effect plays, but both objects are still destroyed.
        if (c.tag.Contains("enemy" ))
        {
            player main = GameObject.Find("player").GetComponent<player>();
            if (gameObject.name.Contains("ProjectSP"))
            {
                main.createEffectContact(1, transform.position);
            }
            else if (gameObject.name.Contains("Support-set"))
            {
                main.createEffectContact(2, transform.position);
            }
            if (c.tag == "enemy1")
            {
                main.createEffectEnemyDie(c.name, c.transform.position);
            }
            else if (c.tag == "enemy2")
            {                
                main.createEffectContact(c.name, c.transform.position);
            }

            Destroy(c.gameObject);
            Destroy(gameObject);
        }
        
    }

    void OnDestroy()
    {
        if (target != null)
        {
            // Runs on every exit path (hit, timeout or lost target) and removes the target-type
            // component from the target object.
            Destroy(target.GetComponent<target>());
        }
    }
    
}
