/*
 * Sends a bullet along the line from its spawn point through the player's position and keeps going
 * past the player. It bounces off the side walls at x = ±20, is removed after five seconds, and is
 * removed at once when the player's health drops to zero. Bullets named "Sumon-Bullet" also split
 * once when they hit a wall.
 */
using UnityEngine;

public class AttackPlayer : MonoBehaviour
{
    private Vector3 position;
    private Vector3 rotation;
    private float speed = 2;
    /// <summary>
    /// True until a "Sumon-Bullet" has split, so each bullet and its copy split at most once.
    /// </summary>
    public bool conter = true;
    // Use this for initialization
    void Start()
    {
        position = player.positionPlayer;

        // Pushes the aim point 100 times further along the line. For example, spawn (0,30) and
        // player (0,-20) give (0,-5020), so the bullet never stops at the player.
        position = position + 100 * (position - transform.position);

        Destroy(gameObject, 5);
    }

    
    void Update()
    {
        // The step grows with the negated vertical scroll speed. It moves toward the aim point
        // only while scrollingSpeed.y is negative.
        transform.position = Vector3.MoveTowards(transform.position, position, -staticSpeed.scrollingSpeed.y * Time.deltaTime * speed);

        if (gameObject.name.Contains("Sumon-Bullet") && conter)
        {
            if (transform.position.x > 20)
            {
                if (transform.position.y > -40)
                {
                    // Mirrors the aim x about 10. The copy spawned next runs its own Start, so it
                    // aims again at the player from the wall.
                    position.x = 20 - position.x;
                    var copy = Instantiate(gameObject, transform.position, Quaternion.identity) as GameObject;
                    // This is set before the copy's Start or Update runs, so the copy never
                    // splits.
                    copy.GetComponent<AttackPlayer>().conter = false;
                    Destroy(copy, 5);
                    conter = false;
                }
            }

            if (transform.position.x < -20)
            {
                if (transform.position.y > -40)
                {
                    position.x = -20 - position.x;
                    var copy = Instantiate(gameObject, transform.position, Quaternion.identity) as GameObject;
                    copy.GetComponent<AttackPlayer>().conter = false;
                    Destroy(copy, 5);
                    conter = false;
                }
            }

            
        }
        else
        {
            if (transform.position.x > 20)
            {
                // Mirrors the aim x about the wall: 40 − x. For example, 300 becomes −260, which
                // turns the bullet back inward.
                position.x = 20 - (position.x - 20);
            }

            if (transform.position.x < -20)
            {
                position.x = -20 - (position.x + 20);
            }
        }




        if (player.health <= 0) {
            Destroy(gameObject);
        }
    }
}
