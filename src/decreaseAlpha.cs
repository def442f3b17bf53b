/*
 * Fades the object's material out while the player is above y 9 or the shop is open, and back in
 * otherwise, by 0.03 alpha per frame.
 */
using UnityEngine;

public class decreaseAlpha : MonoBehaviour
{
    public Material mat;
    public Transform PlayerTransform;
    float alphaCount;
    void Start()
    {
        mat = renderer.material;
    }

    void Update()
    {
        mat.color = new Color(1, 1, 1, alphaCount);
        // alphaCount starts at 0, so the object fades in first; fading out stops near 0.1.
        if (PlayerTransform.position.y > 9 || player.enableshop)
        {
            if (alphaCount > 0.1f)
            {
                alphaCount -= 0.03f;
            }
        }
        else
        {
            if (alphaCount < 1)
            {
                alphaCount += 0.03f;
            }
        }
    }
}
