/*
 * Repeatedly punches this object's scale by 0.3324783 on x and -3.150789 on y, with each punch
 * lasting the inspector value time.
 */
using UnityEngine;

public class punchScale : MonoBehaviour
{
    public float x;
    public float y;
   
    public float time;
    void Start()
    {
        iTween.PunchScale(gameObject, iTween.Hash("x", 0.3324783f, "y", -3.150789f, "time", time, "loopType", iTween.LoopType.loop));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
