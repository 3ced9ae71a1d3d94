/*
 * Plays a one-off elastic wobble that begins 2.5 s after start and ends at unit scale.
 */
using UnityEngine;

public class jellyEffect : MonoBehaviour
{



    
    void Start()
    {
        
        // The wobble widens to 1.4×1, then stretches to 1×1.4 at 2.7 s, then returns to 1×1 from
        // 2.9 s. Each 1.5 s tween starts before the previous one has finished.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.4f, "y", 1f, "time", 1.5f, "delay", 2.5f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1.4f, "time", 1.5f, "delay", 2.7f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "delay", 2.9f, "easetype", iTween.EaseType.easeOutElastic));
       
    }

    // Update is called once per frame
    void Update()
    {

    }
}
