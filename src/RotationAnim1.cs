using UnityEngine;

/// <summary>
/// Spins the object counter-clockwise continuously, faster than RotationAnim.
/// </summary>
public class RotationAnim1 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // At 260 degrees per second one full turn takes about 1.4 s.
        iTween.RotateBy(gameObject, iTween.Hash("z",360, "looptype", iTween.LoopType.loop,"speed",260f, "easeType", iTween.EaseType.linear));
        
       

    }

    // Update is called once per frame
    void Update()
    {

    }
}
