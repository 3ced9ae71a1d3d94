/*
 * Starts an endless linear pulse that grows this object 0.1 above its starting x and y scale over
 * 0.9 s, then shrinks it back.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x + 0.1f, "y",
          gameObject.transform.localScale.y+0.1f, "time", 0.9f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
    }

}
