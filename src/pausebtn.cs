/*
 * Sets the shared presspause flag when the object's collider is clicked; nothing here clears it.
 */
using UnityEngine;

public class pausebtn : MonoBehaviour
{
    public static bool presspause = false;

    void OnMouseDown()
    {
        presspause = true;
        Debug.Log("presspause:" + presspause);
    }

    void OnMouseUp()
    {
        Debug.Log("Drag ended!");
    }
}
