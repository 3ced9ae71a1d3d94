/*
 * Pulses this object 0.1 above its starting x and y scale with elastic easing, 0.7 s each way,
 * forever.
 */
using UnityEngine;

public class scaleAim : MonoBehaviour {

    public float x;
    public float y;
    public float time;
    void Start()
    {
        // The target is read once in Start, so an object starting at 1×1 pulses between 1×1 and
        // 1.1×1.1.
        iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x + 0.1f, "y", gameObject.transform.localScale.y + 0.1f
                 , "time", 0.7f, "loopType", iTween.LoopType.pingPong, "easeType", iTween.EaseType.easeOutElastic));
      
    }

    // Update is called once per frame
    void Update()
    {

    }
}
