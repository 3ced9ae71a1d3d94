/*
 * Runs a three-zone step with tool1. When a collider named boxcollider, boxcollider1 or
 * boxcollider2 enters this object's trigger, tool1 loses its drag and pulse components and is
 * snapped to a start point for that zone. It is then tweened across while the matching soap object
 * grows to full size, a sound plays and the zone's arrow is hidden. When the move ends, iTween
 * calls hellow1, which returns tool1 and restores its components. GameManager.Instance.new1counter
 * tallies the zones, and the third return takes tool1's controls away.
 */
using UnityEngine;

public class NewCollision : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
    
           // Reset on scene start so the three-hit check in hellow1 counts only this round. Not
           // counter: every DDrag that hellow1 adds back clears that in its Start.
           GameManager.Instance.new1counter = 0;
    }

    // Update is called once per frame

    void Update()
    {


    }

    /// <summary>
    /// Each branch is keyed by the other collider's exact name, so a collider with any other name
    /// changes nothing. The branches differ only in snap point, tween path, and which soap and
    /// arrow objects they touch.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.name == "boxcollider")

        {

            // Counted before the MoveTo is started, so the hellow1 call it schedules already sees
            // this zone.
            GameManager.Instance.new1counter++;
            // Destroying tool1's iTween component stops its running tween, such as the looping
            // scale from ScaleBtnEffect12 or an unfinished return move, so it cannot override the
            // snap and MoveTo below.
            Destroy(GameObject.Find("tool1").GetComponent<iTween>());
            // Disabling the zone's collider makes each zone count at most once, keeping new1counter
            // at three or below.
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            // DDrag and ScaleBtnEffect12 are taken off for the scripted move. hellow1 adds fresh
            // copies when the move ends, and the new ScaleBtnEffect12 restarts the pulse from
            // tool1's scale at that moment.
            Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
            other.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            GameObject.Find("Soapsound").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());

            // Snapping first gives the 1-second MoveTo a fixed start at (-1.55, 0.6), wherever the
            // drop happened.
            GameObject.Find("tool1").transform.localPosition = new Vector2(-1.55f, 0.6f);
            // The soap grows to 1×1 over 1 s after a 0.1 s delay, so it runs almost in step with
            // the tool's move.
            iTween.ScaleTo(GameObject.Find("soap"),
              iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            // After the move, iTween calls hellow1 by name on this object, so that method must
            // keep this exact name.
            iTween.MoveTo(GameObject.Find("tool1"),
              iTween.Hash("x", -0.8653114f, "y", -0.769f, "time", 1f,
              "easetype", iTween.EaseType.linear, "oncomplete", "hellow1",
              "oncompletetarget", this.gameObject));
            // Alpha 0 and zero scale together hide this zone's arrow, and nothing in this class
            // shows it again.
            GameObject.Find("Arrow").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("Arrow").transform.localScale = new Vector2(0, 0);
        }
        if (other.gameObject.name == "boxcollider1")

        {


            GameManager.Instance.new1counter++;
            Destroy(GameObject.Find("tool1").GetComponent<iTween>());
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;

            Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
            Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());

            // The MoveTo below tweens only x, so y keeps the snapped 0.6143088 while x heads to
            // 0.75.
            GameObject.Find("tool1").transform.localPosition = new Vector2(-0.7447325f, 0.6143088f);

            other.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            GameObject.Find("Soapsound").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(GameObject.Find("soap2"),
              iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            iTween.MoveTo(GameObject.Find("tool1"),
              iTween.Hash("x", 0.75f, "time", 1f,
              "easetype", iTween.EaseType.linear, "oncomplete", "hellow1", "oncompletetarget", this.gameObject));
            GameObject.Find("Arrow2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("Arrow2").transform.localScale = new Vector2(0, 0);
        }
        if (other.gameObject.name == "boxcollider2")

        {


            GameManager.Instance.new1counter++;
            Destroy(GameObject.Find("tool1").GetComponent<iTween>());

            Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());

            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
            other.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            GameObject.Find("Soapsound").GetComponent<AudioSource>().Play();
            // This branch mirrors the first one: start x 1.55 and end x 0.8653114 are the first
            // zone's values with the sign flipped, and y again ends at -0.769.
            GameObject.Find("tool1").transform.localPosition = new Vector2(1.55f, 0.6f);
            iTween.ScaleTo(GameObject.Find("soap1"),
           iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            iTween.MoveTo(GameObject.Find("tool1"),
              iTween.Hash("x", 0.8653114f, "y", -0.769f, "time", 1f, "easetype", iTween.EaseType.linear
                , "oncomplete", "hellow1", "oncompletetarget", this.gameObject));

            GameObject.Find("Arrow1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("Arrow1").transform.localScale = new Vector2(0, 0);
        }
    }
    /// <summary>
    /// Runs once per zone as the MoveTo oncomplete. Each call sends tool1 toward (-2.21, -3.56) and
    /// re-adds DDrag and ScaleBtnEffect12. Once all three zones are counted, it removes those again
    /// along with tool1's BoxCollider2D and iTween.
    /// </summary>
    void hellow1()
    {
        iTween.MoveTo(GameObject.Find("tool1"),
              iTween.Hash("x", -2.21f, "y", -3.56f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("tool1").AddComponent<DDrag>();

        GameObject.Find("tool1").AddComponent<ScaleBtnEffect12>();
        // Only the third return matches. For example, the zones boxcollider, boxcollider2,
        // boxcollider1 give 1, 2, 3, so tool1 stays usable after the first two. Destroy takes
        // effect at the end of the frame, so the components added just above are gone before the
        // next frame.
        if (GameManager.Instance.new1counter == 3)
        {

            Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
            Destroy(GameObject.Find("tool1").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());
            Destroy(GameObject.Find("tool1").GetComponent<iTween>());

           
        }
    }
}
