/*
 * Plays a one-off elastic wobble that begins 2.5 s after start and ends at unit scale.
 */
using UnityEngine;

public class fectnewjeelyef : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {
        // The three tweens start 0.2 s apart but each lasts 1.5 s, so each later one begins while
        // the earlier one is still running: 1.7×1.4 at 2.5 s, 1.3×1.8 at 2.7 s, then settling to
        // 1×1 from 2.9 s.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.7f, "y", 1.4f, "time", 1.5f, "delay", 2.5f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.3f, "y", 1.8f, "time", 1.5f, "delay", 2.7f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "delay", 2.9f, "easetype", iTween.EaseType.easeOutElastic));


    }

    // Update is called once per frame
    void Update()
    {

    }
}
