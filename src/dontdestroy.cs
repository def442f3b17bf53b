/*
 * Keeps this object alive through scene loads from its first Start on.
 */
using UnityEngine;

public class dontdestroy : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
}
