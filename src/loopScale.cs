/*
 * Pulses the object's scale around scale by the sine of a speed-scaled counter, multiplied by
 * transisitionState.
 */
using UnityEngine;

public class loopScale : MonoBehaviour
{
    public float speed;
    public float count;
    public Vector3 scale;
    Transform thisTransform;
    public float transisitionState = 1;


    void Start()
    {
        thisTransform = transform;
    }
    void Update()
    {
        count += speed * Time.deltaTime;
        float f = Mathf.Sin(count);
        // Example: scale (1,1,1) at a sine peak gives (2,2,2); transisitionState 0 shrinks the
        // object toward zero at 10 units per second.
        Vector3 targetScale = (scale + new Vector3(f, f, f)) * transisitionState;
        thisTransform.localScale = Vector3.MoveTowards(thisTransform.localScale, targetScale, Time.deltaTime * 10);

    }
}
