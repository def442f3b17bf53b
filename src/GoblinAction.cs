/*
 * Moves an enemy down at 1.5 times the scroll speed and removes it at y -50 or lower; after a
 * delay, an enemy named beeEnemy swerves toward the player's side.
 */
using UnityEngine;

public class GoblinAction : MonoBehaviour
{
    Vector3 target;
    Transform myTransform;
    float speed;

    void Start()
    {
        speed = -staticSpeed.scrollingSpeed.y * 1.5f;
        // The delay is 30 over the scroll speed, so a scroll of -20 gives 1.5 seconds.
        Invoke("attackPlayer", -30 / staticSpeed.scrollingSpeed.y);
        myTransform = transform;
        target = new Vector3(-1, -50);
    }

    void Update()
    {
        myTransform.position = Vector3.MoveTowards(myTransform.position, target, speed * Time.deltaTime);
        if (transform.position.y <= -50)
        {
            Destroy(gameObject);
        }
    }

    void attackPlayer()
    {
        if (name.Contains("beeEnemy"))
        {
            if (player.positionPlayer.x > 0)
            {
                // The new target lies below -50, so the swerving enemy is still removed.
                target = new Vector3(20, -60);
                myTransform.Rotate(0, 0, 30);
            }
            else
            {
                target = new Vector3(-20, -60);
                myTransform.Rotate(0, 0, -30);
            }
        }
    }
}
