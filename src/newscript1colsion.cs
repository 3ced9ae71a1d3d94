/*
 * Runs a three-zone step with tool2. When a collider named boxcollider, boxcollider1 or
 * boxcollider2 enters this object's trigger, tool2 loses its drag and pulse components and is
 * snapped and tilted at that zone. It is then tweened away while that zone's hair object and the
 * soap object NewCollision grew both shrink to nothing, hairparticles and a sound play, and the
 * zone's arrow is hidden. iTween then calls hellow1, which sets tool2 upright, stops the particles
 * and restores its components. GameManager.Instance.counter1 tallies the zones, and the third
 * return removes tool2's controls and collider.
 */
using UnityEngine;

public class newscript1colsion : MonoBehaviour
{





    // Use this for initialization
    void Start()
    {

        // Zeroed on start so the ==3 check in hellow1 counts only zones hit in this scene. The
        // field is separate from new1counter, so the two steps keep their own tallies.
        GameManager.Instance.counter1 = 0;
    }

    // Update is called once per frame

    void Update()
    {


    }

    /// <summary>
    /// Same shape as NewCollision's handler, except the soap shrinks to 0 instead of growing, and
    /// each branch also rotates tool2 and starts hairparticles.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.name == "boxcollider")

        {

            GameManager.Instance.counter1++;
            // Stopping tool2's current tween before the snap keeps its pulse or return move from
            // overriding the new position and rotation.
            Destroy(GameObject.Find("tool2").GetComponent<iTween>());
            // Disabling the zone's own BoxCollider2D stops that zone from counting twice, which
            // keeps counter1 at three or below.
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            Destroy(GameObject.Find("tool2").GetComponent<DDrag>());


            other.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            GameObject.Find("Soapsound1").GetComponent<AudioSource>().Play();

            GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Play();
            // The tilt is set per zone: 33.6° here, 90° for boxcollider1 and 326.4° (that is,
            // -33.6°) for boxcollider2. hellow1 sets it back to 0.
            GameObject.Find("tool2").transform.localRotation = Quaternion.Euler(0, 0, 33.6f);
            Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
            GameObject.Find("tool2").transform.localPosition = new Vector2(-1.131983f, -1.072307f);
            // hair1 and soap both shrink to 0×0 over 1 s after a 0.1 s delay, in step with the
            // tool's 1-second move.
            iTween.ScaleTo(GameObject.Find("hair1"),
           iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            iTween.ScaleTo(GameObject.Find("soap"),
               iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            // After 1 s, iTween calls hellow1 by name on this object, which undoes the tilt and
            // stops the particles.
            iTween.MoveTo(GameObject.Find("tool2"),
              iTween.Hash("x", -0.06950104f, "y", -2.600534f, "time", 1f,
              "easetype", iTween.EaseType.linear, "oncomplete", "hellow1",
              "oncompletetarget", this.gameObject));
            GameObject.Find("Arrows").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("Arrows").transform.localScale = new Vector2(0, 0);

        }

        if (other.gameObject.name == "boxcollider1")

        {


            GameManager.Instance.counter1++;
            Destroy(GameObject.Find("tool2").GetComponent<iTween>());
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;

            Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
            Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
            GameObject.Find("tool2").transform.localRotation = Quaternion.Euler(0, 0, 90);
            other.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            GameObject.Find("Soapsound1").GetComponent<AudioSource>().Play();

            GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("tool2").transform.localPosition = new Vector2(0.35f, -0.45f);
            iTween.ScaleTo(GameObject.Find("hair2"),
           iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            iTween.ScaleTo(GameObject.Find("soap2"),
               iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            // This branch's move is purely sideways: y stays at the snapped -0.45 while x goes
            // from 0.35 to 1.7.
            iTween.MoveTo(GameObject.Find("tool2"),
              iTween.Hash("x", 1.7f, "y", -0.45f, "time", 1f,
              "easetype", iTween.EaseType.linear, "oncomplete", "hellow1",
              "oncompletetarget", this.gameObject));
            GameObject.Find("Arrows2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("Arrows2").transform.localScale = new Vector2(0, 0);
        }



        if (other.gameObject.name == "boxcollider2")

        {


            GameManager.Instance.counter1++;
            Destroy(GameObject.Find("tool2").GetComponent<iTween>());

            Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
            GameObject.Find("tool2").transform.localRotation = Quaternion.Euler(0, 0, 326.4f);
            other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
            other.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            GameObject.Find("Soapsound1").GetComponent<AudioSource>().Play();
            GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("tool2").transform.localPosition = new Vector2(1.089275f, -0.8357211f);
            iTween.ScaleTo(GameObject.Find("hair3"),
            iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            iTween.ScaleTo(GameObject.Find("soap1"),
               iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "delay", 0.1f));
            iTween.MoveTo(GameObject.Find("tool2"),
              iTween.Hash("x", -0.06788695f, "y", -2.507178f, "time", 1f, "easetype", iTween.EaseType.linear
                , "oncomplete", "hellow1", "oncompletetarget", this.gameObject));

            GameObject.Find("Arrows1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("Arrows1").transform.localScale = new Vector2(0, 0);
        }
    }
    /// <summary>
    /// Called once per zone from the MoveTo oncomplete. Each call sends tool2 toward (-0.84,
    /// -3.56), resets its rotation, stops hairparticles and re-adds DDrag and ScaleBtnEffect12, so
    /// the next zone starts from an upright, idle tool.
    /// </summary>
    void hellow1()
    {
        iTween.MoveTo(GameObject.Find("tool2"),
              iTween.Hash("x", -0.84f, "y", -3.56f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("tool2").AddComponent<DDrag>();
        GameObject.Find("tool2").transform.localRotation = Quaternion.Euler(0, 0, 0);

        GameObject.Find("hairparticles").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("tool2").AddComponent<ScaleBtnEffect12>();

        // The zones can be hit in any order; for example, boxcollider2, boxcollider, boxcollider1
        // gives 1, 2, 3. Only the third call enters this branch, which removes the components just
        // added along with tool2's BoxCollider2D and iTween.
        if (GameManager.Instance.counter1 == 3)
        {
            Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
            Destroy(GameObject.Find("tool2").GetComponent<BoxCollider2D>());
            Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
            Destroy(GameObject.Find("tool2").GetComponent<iTween>());
        }
    }

}
