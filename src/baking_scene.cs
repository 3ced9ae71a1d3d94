/*
 * Runs a cooking scene as a chain of timed steps: an oil object slides in, gets drag components,
 * and after item1placing is called it tips, plays pouring effects, tips back and slides out, which
 * switches on five item buttons. Each step is started by iTween's oncomplete or by Invoke, and
 * both look up methods on this object by their name strings, so renaming any of these methods
 * breaks the chain without a compile error. Each item button shows a pan item that flips back and
 * forth for about 3.23 seconds, can turn to a cooked sprite, and can then be sent along a shared
 * path. GameManager.Instance holds the per-item flags check1 to check5 and the selected character.
 * The selected character decides which pan item's arrival shows the tick and the next button.
 */
using UnityEngine;
using System.Collections;

public class baking_scene : MonoBehaviour
{
        /// <summary>
        /// oil is the object moved and rotated through the opening sequence; item1 to item5 are
        /// buttons paired in order with panitem to panitem4 and with check1 to check5.
        /// </summary>
        public GameObject oil, baar, baar1, item1, item2, item3, item4, item5;
        /// <summary>
        /// nextbtn is only activated here once the pan item matching the selected character
        /// finishes its path.
        /// </summary>
        public GameObject panitem, panitem1, panitem2, panitem3, panitem4, nextbtn;
        void Start()
        {
                // The flags live in the shared GameManager, so they are cleared on each scene
                // start; a flag left true from an earlier run would make the matching flip loop
                // exit on its first check.
                GameManager.Instance.check1 = false;
                GameManager.Instance.check2 = false;
                GameManager.Instance.check3 = false;
                GameManager.Instance.check4 = false;
                GameManager.Instance.check5 = false;

                // Slides the oil to x = 4.112063 over 1.3 seconds after a 0.16 second delay, then
                // calls adddrag by name.
                iTween.MoveTo(oil, iTween.Hash("x", 4.112063f, "time", 1.3f, "delay", 0.16, "easetype", iTween.EaseType.linear, "oncomplete", "adddrag", "oncompletetarget", gameObject));
        }
        /// <summary>
        /// Runs only when the slide-in completes, so the oil has no drag components while it is
        /// still moving in.
        /// </summary>
        void adddrag()
        {
                oil.AddComponent<ScaleBtnEffect12>();
                oil.AddComponent<DDrag>();
        }
        /// <summary>
        /// Starts the pouring chain item1placing, playparticles, stop, moveout, enablebtn, each
        /// link fired when the previous tween completes. It is public and is not called within this
        /// class.
        /// </summary>
        public void item1placing()
        {
               
                iTween.RotateTo(oil, iTween.Hash("z", 342.31f, "time", 1f, "delay", 0.16, "easetype", iTween.EaseType.linear, "oncomplete", "playparticles", "oncompletetarget", gameObject));
        }
        void playparticles()
        {
               
                // Oil and smoke particles and the oil sound start together; stop later ends the
                // oil particles and sound but leaves the smoke running.
                GameObject.Find("oilparticles").GetComponent<ParticleSystem>().Play();
                GameObject.Find("oilsound").GetComponent<AudioSource>().Play();
                GameObject.Find("smokeparticles").GetComponent<ParticleSystem>().Play();                
                // layer grows to a scale of 1 on x and y over 1.3 seconds after a 0.26 second
                // delay; that tween's completion, not a fixed timer, is what ends the pouring.
                iTween.ScaleTo(GameObject.Find("layer"), iTween.Hash("x",1f, "y", 1f, "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "stop", "oncompletetarget", gameObject));
        }
        void stop()
        {
                GameObject.Find("oilparticles").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("oilsound").GetComponent<AudioSource>().Stop();
                // Turns the oil from 342.31 back to 255.92 degrees on z before moveout slides it
                // away.
                iTween.RotateTo(oil, iTween.Hash("z", 255.92f, "time", 1f, "delay", 0.16, "easetype", iTween.EaseType.linear, "oncomplete", "moveout", "oncompletetarget", gameObject));
        }
        void moveout()
        {
                // Reaching x = 9 triggers enablebtn, the last link of the chain.
                iTween.MoveTo(oil, iTween.Hash("x", 9f, "time", 1.3f, "delay", 0.16, "easetype", iTween.EaseType.linear, "oncomplete", "enablebtn", "oncompletetarget", gameObject));
        }
        /// <summary>
        /// Switches on all five item buttons and adds a PlayButtonTween to each, so the items are
        /// only enabled here after the oil has left.
        /// </summary>
        void enablebtn()
        {
                GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
                baar1.SetActive(true);
                item2.GetComponent<tk2dButton>().enabled = true;
                item3.GetComponent<tk2dButton>().enabled = true;
                item4.GetComponent<tk2dButton>().enabled = true;
                item5.GetComponent<tk2dButton>().enabled = true;
                item1.GetComponent<tk2dButton>().enabled = true;
                item1.AddComponent<PlayButtonTween>();
                item2.AddComponent<PlayButtonTween>();
                item3.AddComponent<PlayButtonTween>();
                item4.AddComponent<PlayButtonTween>();
                item5.AddComponent<PlayButtonTween>();
                
                // burger12 gets a sprite for the selected character: 1 uses meat-copy at its
                // existing scale, 2 uses beef and 3 uses meat-4-cooked, both set to 0.4 scale; any
                // other value leaves burger12 unchanged.
                if (GameManager.Instance.i_selectedChar == 1)
                {
                        GameObject.Find("burger12").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("burger12").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat-copy"));
                }
                if (GameManager.Instance.i_selectedChar == 2)
                {
                        GameObject.Find("burger12").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("burger12").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("beef"));
                        GameObject.Find("burger12").transform.localScale = new Vector2(.4f, .4f);
                }
                if (GameManager.Instance.i_selectedChar == 3)
                {
                        GameObject.Find("burger12").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("burger12").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat-4-cooked"));
                        GameObject.Find("burger12").transform.localScale = new Vector2(.4f, .4f);
                }
        }
        void  Update ()
        {
        }
        void nextbtnaction()
        {
                  // The interstitial call comes first, then build index 7 is loaded with the
                  // legacy LoadLevel API.
                  AdInitializer.ShowAdmobInterstitial();
                  Application.LoadLevel(7);
        }
        /// <summary>
        /// item1action to item5action share one pattern: disable the item's button, show its pan
        /// item, start its flip loop and schedule its stop by name 3.23 seconds later. Nothing in
        /// this class enables the item button again.
        /// </summary>
        void item1action()
        {
               	item1.GetComponent<tk2dButton>().enabled = false;
                panitem.SetActive(true);
                StartCoroutine(animation());
                Invoke("stopanimation", 3.23f);

        }
        /// <summary>
        /// Each pass waits 0.23 seconds, mirrors the sprite on x, waits 0.53 seconds, restores it
        /// and starts a fresh copy of itself, so one cycle lasts 0.76 seconds. The flag is read
        /// only at the start of a pass: passes begin at 0, 0.76, 1.52, 2.28 and 3.04 seconds, so
        /// after the stop at 3.23 the pass begun at 3.04 still flips at 3.27 and restores at 3.80,
        /// and the next pass exits with the sprite at normal scale.
        /// </summary>
        IEnumerator animation()
        {
                if (!GameManager.Instance.check1)
                {
                        yield return new WaitForSeconds(0.23f);
                        panitem.GetComponent<tk2dSprite>().scale = new Vector2(-1f, 1f);
                        yield return new WaitForSeconds(0.53f);
                        panitem.GetComponent<tk2dSprite>().scale = new Vector2(1f, 1f);
                        StartCoroutine(animation());
                }
        }
        void stopanimation()
        {
                // Setting the flag ends the flip loop at its next pass; the cooked sprite and the
                // re-enabled pan button make the pan item ready for panitemfunction.
                GameManager.Instance.check1 = true;
                panitem.GetComponent<tk2dSprite>().SetSprite(panitem.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("MEAT-COOKED"));
                 panitem.GetComponent<tk2dButton>().enabled = true;
                // Arrow is shared by all pan items; full alpha shows it, and any pan item starting
                // its path sets the alpha back to zero.
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        void item2action()
        {
                 item2.GetComponent<tk2dButton>().enabled = false;
                panitem1.SetActive(true);
                StartCoroutine(animation1());
                Invoke("stopanimation1", 3.23f);

        }
        IEnumerator animation1()
        {
                if (!GameManager.Instance.check2)
                {
                        yield return new WaitForSeconds(0.23f);
                        panitem1.GetComponent<tk2dSprite>().scale = new Vector2(-1f, 1f);
                        yield return new WaitForSeconds(0.53f);
                        panitem1.GetComponent<tk2dSprite>().scale = new Vector2(1f, 1f);
                        StartCoroutine(animation1());
                }
        }
        void stopanimation1()
        {
                // Unlike the other four stops, this one keeps panitem1's current sprite and only
                // ends the loop, re-enables the button and shows Arrow.
                GameManager.Instance.check2 = true;
                panitem1.GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        void item3action()
        {
                 item3.GetComponent<tk2dButton>().enabled = false;
                panitem2.SetActive(true);
                StartCoroutine(animation2());
                Invoke("stopanimation2", 3.23f);

        }
        IEnumerator animation2()
        {
                if (!GameManager.Instance.check3)
                {
                        yield return new WaitForSeconds(0.23f);
                        panitem2.GetComponent<tk2dSprite>().scale = new Vector2(-1f, 1f);
                        yield return new WaitForSeconds(0.53f);
                        panitem2.GetComponent<tk2dSprite>().scale = new Vector2(1f, 1f);
                        StartCoroutine(animation2());
                }
        }
        void stopanimation2()
        {
                GameManager.Instance.check3 = true;
                panitem2.GetComponent<tk2dSprite>().SetSprite(panitem2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("beef-cooked"));
                panitem2.GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        void item4action()
        {
                item4.GetComponent<tk2dButton>().enabled = false;
                panitem3.SetActive(true);
                StartCoroutine(animation3());
                Invoke("stopanimation3", 3.23f);

        }
        IEnumerator animation3()
        {
                if (!GameManager.Instance.check4)
                {
                        yield return new WaitForSeconds(0.23f);
                        panitem3.GetComponent<tk2dSprite>().scale = new Vector2(-1f, 1f);
                        yield return new WaitForSeconds(0.53f);
                        panitem3.GetComponent<tk2dSprite>().scale = new Vector2(1f, 1f);
                        StartCoroutine(animation3());
                }
        }
        void stopanimation3()
        {
                GameManager.Instance.check4 = true;
                panitem3.GetComponent<tk2dSprite>().SetSprite(panitem3.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat-3-cooked"));
                panitem3.GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
        void item5action()
        {
                item5.GetComponent<tk2dButton>().enabled = false;
                panitem4.SetActive(true);
                StartCoroutine(animation4());
                Invoke("stopanimation4", 3.23f);

        }
        IEnumerator animation4()
        {
                if (!GameManager.Instance.check5)
                {
                        yield return new WaitForSeconds(0.23f);
                        panitem4.GetComponent<tk2dSprite>().scale = new Vector2(-1f, 1f);
                        yield return new WaitForSeconds(0.53f);
                        panitem4.GetComponent<tk2dSprite>().scale = new Vector2(1f, 1f);
                        StartCoroutine(animation4());
                }
        }
        void stopanimation4()
        {
                GameManager.Instance.check5 = true;
                panitem4.GetComponent<tk2dSprite>().SetSprite(panitem4.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat-4-cooked"));
                panitem4.GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }


        /// <summary>
        /// panitemfunction to panitem4function each disable their pan button so the move is not
        /// started twice, hide Arrow by zero alpha, and move their pan item along the iTweenPath
        /// named path over 2 seconds; all five use that one path.
        /// </summary>
        void panitemfunction()
        {
                panitem.GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.MoveTo(panitem, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 2f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncompletetarget", gameObject, "oncomplete", "playstars123"));
        }
        /// <summary>
        /// Runs when panitem reaches the end of the path: it is shrunk to 0.85 and the stars and
        /// sound play. The tick, its effects and nextbtn appear only when the selected character is
        /// 1.
        /// </summary>
        void playstars123()
        {
                panitem.transform.localScale = new Vector2(.85f, .85f);
                GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
                if (GameManager.Instance.i_selectedChar == 1)
                {
                        GameObject.Find("tick").transform.localScale = new Vector2(1f, 1f);
                        GameObject.Find("tickparticles").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("ticksound").GetComponent<AudioSource>().Play();
                        nextbtn.SetActive(true);
                }
        }


        void panitem1function()
        {
                panitem1.GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.MoveTo(panitem1, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 2f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncompletetarget", gameObject, "oncomplete", "playstars1231"));
        }
        /// <summary>
        /// Only rescales panitem1; no effects play and nextbtn is never activated by this pan
        /// item's arrival.
        /// </summary>
        void playstars1231()
        {
                panitem1.transform.localScale = new Vector2(.85f, .85f);
        }


        void panitem2function()
        {
                panitem2.GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.MoveTo(panitem2, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 2f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncompletetarget", gameObject, "oncomplete", "playstars12312"));
        }
        void playstars12312()
        {
                
                panitem2.transform.localScale = new Vector2(.85f, .85f);
                GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
                // For example, with i_selectedChar = 2, burger12 shows beef at 0.4 in enablebtn,
                // and only the arrival of panitem2, reached through item3, reveals the tick and
                // activates nextbtn.
                if (GameManager.Instance.i_selectedChar == 2)
                {
                        GameObject.Find("tick").transform.localScale = new Vector2(1f, 1f);
                        GameObject.Find("tickparticles").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("ticksound").GetComponent<AudioSource>().Play();
                        nextbtn.SetActive(true);
                }
        }

        void panitem3function()
        {
                panitem3.GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.MoveTo(panitem3, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 2f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncompletetarget", gameObject, "oncomplete", "playstars123121"));
        }
        /// <summary>
        /// Like playstars1231, only rescales, so panitem3's arrival never leads to the next button.
        /// </summary>
        void playstars123121()
        {
                panitem3.transform.localScale = new Vector2(.85f, .85f);
        }
        void panitem4function()
        {
                panitem4.GetComponent<tk2dButton>().enabled = false;
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.MoveTo(panitem4, iTween.Hash("path", iTweenPath.GetPath("path"), "time", 2f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncompletetarget", gameObject, "oncomplete", "playstars1231212"));
        }
        void playstars1231212()
        {
                panitem4.transform.localScale = new Vector2(.85f, .85f);
                GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
                GameObject.Find("finalsound").GetComponent<AudioSource>().Play();
                // Selected character 3 is matched to panitem4, reached through item5, whose cooked
                // sprite meat-4-cooked is the same one set on burger12 for character 3.
                if (GameManager.Instance.i_selectedChar == 3)
                {
                        GameObject.Find("tick").transform.localScale = new Vector2(1f, 1f);
                        GameObject.Find("tickparticles").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("ticksound").GetComponent<AudioSource>().Play();
                        nextbtn.SetActive(true);
                }
        }
}
