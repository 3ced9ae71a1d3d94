/*
 * Same pulse as ScaleBtnEffect, but 1 s each way with elastic easing. The 0.1 is added to whatever
 * scale the object has when Start runs.
 */
using UnityEngine;

public class ScaleBtnEffect12 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x + 0.1f, "y",
          gameObject.transform.localScale.y + 0.1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
    }

}
