/*
 * Spins the object by speedDir degrees per second; in the web player an object named
 * exitbackground is moved far away, and "exit" is moved with it.
 */
using UnityEngine;

public class simpleRotate : MonoBehaviour
{

    public Vector3 speedDir;
    Transform thisTrans;
    void Start()
    {
        thisTrans = transform;
        if (name == "exitbackground" && Application.isWebPlayer)
        {
            transform.Translate(100, 1000, 10000);
            GameObject.Find("exit").transform.position = transform.position;
        }
    }
    void Update()
    {
        thisTrans.Rotate(speedDir * Time.deltaTime);
    }
}
