/*
 * Makes this object draggable with the mouse. While it is dragged over any of up to nine target
 * sprites, it gradually fades those sprites in or out, and on release it snaps back to where the
 * press began. OnMouseDown records the grab offset and start position, OnMouseDrag moves the
 * object and advances each target's alpha counter, and OnMouseUp restores the position and cursor.
 * Each target has its own counter and completion flag; once its counter passes 1 it completes a
 * single time, stopping the shared sound, playing the shared particles and optionally messaging
 * targetObject.
 */
using UnityEngine;
/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// BoxCollider is what makes the drag work at all.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragAlphaINCMulti : MonoBehaviour 
{
	/// <summary>
	/// Raised at the end of OnMouseDown, after the start position is saved; the null check means no
	/// subscriber is needed.
	/// </summary>
	public event System.Action ActionDownEvent;
	/// <summary>
	/// Raised once per OnMouseDrag call, after all nine target checks have run.
	/// </summary>
	public event System.Action ActionMoveEvent;
	/// <summary>
	/// Raised after the object is back at its start position and the cursor is visible again.
	/// </summary>
	public event System.Action ActionUpEvent;
	/// <summary>
	/// Its world position is the point tested against spr1 and spr2, while spr3 to spr9 test this
	/// object's own position; it must be set whenever spr1 or spr2 is set.
	/// </summary>
	public tk2dSprite rectSpr;
	/// <summary>
	/// Message name sent to targetObject when a target completes; it must not be null when
	/// targetObject is set, because Equals is called on it.
	/// </summary>
	public string actionName;
	/// <summary>
	/// Overwritten with the current local position on every press and written back on release, so a
	/// value set in the inspector does not survive the first drag.
	/// </summary>
	public Vector3 setPosOnUP;
	/// <summary>
	/// spr1 to spr3 fade in (alpha follows the counter upward from 0), and spr4 to spr9 fade out
	/// (alpha is 1 minus the counter); any left null are skipped.
	/// </summary>
	public tk2dSprite spr1;
	public tk2dSprite spr2;
	public tk2dSprite spr3;
	public tk2dSprite spr4;
	public tk2dSprite spr5;
	public tk2dSprite spr6;
	public tk2dSprite spr7;
	public tk2dSprite spr8;
	public tk2dSprite spr9;
	
	public bool toolAnimation = false;
	/// <summary>
	/// One source shared by all targets: it is started while any target is filling and stopped when
	/// any target completes.
	/// </summary>
	public AudioSource sound;
	
	public ParticleSystem stars;
	
	public GameObject targetObject;
	/// <summary>
	/// Only spr1's completion looks at this: when true, spr1 is passed as the message argument; the
	/// other targets always send the bare message.
	/// </summary>
	public bool sendObj = false;
	/// <summary>
	/// chkN marks target N as done; nothing in this class clears it, so each target completes at
	/// most once per component instance.
	/// </summary>
	bool chk1 = false;
	bool chk2 = false;
	bool chk3 = false;
	bool chk4 = false;
	bool chk5 = false;
	bool chk6 = false;
	bool chk7 = false;
	bool chk8 = false;
	bool chk9 = false;
	/// <summary>
	/// alphaVarN climbs from 0 while the drag point sits over target N, and is clamped to exactly 1
	/// once it passes 1.
	/// </summary>
	float alphaVar1 = 0.0f;
	float alphaVar2 = 0.0f;
	float alphaVar3 = 0.0f;
	float alphaVar4 = 0.0f;
	float alphaVar5 = 0.0f;
	float alphaVar6 = 0.0f;
	float alphaVar7 = 0.0f;
	float alphaVar8 = 0.0f;
	float alphaVar9 = 0.0f;
	
	
	private Vector3 screenPoint;
	private Vector3 offset;
	
	void Start()
	{
		
	}
	
	void OnMouseDown()
	{
		// Sorting order 20 lifts the held object above others until OnMouseUp sets 10; a Renderer
		// must be on this object.
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 20;
		// The offset between the object and the cursor's world point keeps the grab point under
		// the cursor, so the object does not jump on the first drag; OnMouseDrag uses the same
		// screenPoint.z depth.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		// The cursor stays hidden until OnMouseUp.
		Cursor.visible = false;
		setPosOnUP = gameObject.transform.localPosition;
        if (ActionDownEvent != null) { 
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		// Adding the press-time offset back keeps the relative grab position fixed while the
		// cursor moves.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		
		if(spr1 != null)
		{
            // The four nested tests form a box around spr1, from its position plus half the bounds
            // minimum to its position plus half the bounds maximum. Example: spr1 at x = 2 with
            // min.x = -1 and max.x = 1 gives an x window of 1.5 to 2.5, and y works the same way.
            // The comparisons are strict, so a point exactly on an edge misses.
            if (rectSpr.transform.position.x > spr1.transform.position.x + spr1.GetBounds().min.x / 2)
            {
                if (rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y / 2)
                {
                    if (rectSpr.transform.position.x < spr1.transform.position.x + spr1.GetBounds().max.x / 2)
                    {
                        if (rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y / 2)
                        {
                            // Once chk1 is set this branch is skipped, so the sprite keeps its
                            // last color and sends no further sound or message.
                            if (!chk1)
                            {
                                // The counter must exceed 1, not just reach it: at 0.005 per drag
                                // call it takes about 200 increments from 0, and completion
                                // happens on the call after the one that pushes it past 1.
                                if (alphaVar1 > 1.0f)
                                {
                                    chk1 = true;
                                    if (sound != null) { sound.Stop(); }
                                    if (stars != null) { stars.Play(); }
                                    // The sprite color is not updated on completion, so it keeps
                                    // the alpha from the last increment.
                                    alphaVar1 = 1.0f;
                                    if (targetObject)
                                    {
                                        // Without sendObj the message carries no argument; with
                                        // it, the receiver gets spr1 as its parameter.
                                        if (!actionName.Equals(string.Empty) && sendObj == false)
                                            targetObject.SendMessage(actionName);
                                        if (!actionName.Equals(string.Empty) && sendObj == true)
                                            targetObject.SendMessage(actionName, spr1);

                                    }
                                }
                                else
                                {
                                    // Unity sends OnMouseDrag every frame the button is held, so
                                    // the fade speed depends on frame rate rather than elapsed
                                    // time.
                                    alphaVar1 += 0.005f;
                                    // The isPlaying check keeps the shared clip from restarting on
                                    // every call while filling continues.
                                    if (sound != null && !sound.isPlaying)
                                    {
                                        sound.Play();
                                    }
                                    // The color is forced to white with the new alpha, which
                                    // replaces any tint the sprite had.
                                    spr1.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alphaVar1);
                                }
                            }
                        }
                    }
                }
            }
		}
		
		
		if(spr2 != null)
		{
			// This is the same box test as for spr1, also measured from rectSpr's position.
			if(rectSpr.transform.position.x > spr2.transform.position.x + (spr2.GetBounds().min.x /2))
			{
				if(rectSpr.transform.position.y > spr2.transform.position.y + (spr2.GetBounds().min.y/2))
				{
					if(rectSpr.transform.position.x < spr2.transform.position.x+ (spr2.GetBounds().max.x/2))
					{
						if(rectSpr.transform.position.y < spr2.transform.position.y+ (spr2.GetBounds().max.y/2))
						{
							if(!chk2)
							{
								if(alphaVar2 > 1.0f)
								{
									chk2 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar2 = 1.0f;
									// Unlike spr1, this target and all later ones ignore sendObj
									// and always send the message without an argument.
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									alphaVar2 += 0.005f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									spr2.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alphaVar2);
								}
							}
						}
					}
				}
			}
		}
		
		if(spr3 != null)
		{
			// From spr3 on, the tested point is this object's own position, not rectSpr's.
			if(gameObject.transform.position.x > spr3.transform.position.x + (spr3.GetBounds().min.x /2))
			{
				if(gameObject.transform.position.y > spr3.transform.position.y + (spr3.GetBounds().min.y/2))
				{
					if(gameObject.transform.position.x < spr3.transform.position.x+ (spr3.GetBounds().max.x/2))
					{
						if(gameObject.transform.position.y < spr3.transform.position.y+ (spr3.GetBounds().max.y/2))
						{
							if(!chk3)
							{
								if(alphaVar3 > 1.0f)
								{
									chk3 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar3 = 1.0f;
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									// spr3 fills faster, at 0.009 per call: 112 increments reach
									// 1.008 (111 give only 0.999), so the call after that
									// completes it.
									alphaVar3 += 0.009f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									spr3.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alphaVar3);
								}
							}
						}
					}
				}
			}
		}
		
		if(spr4 != null)
		{
			if(gameObject.transform.position.x >spr4.transform.position.x + (spr4.GetBounds().min.x /2))
			{
				if(gameObject.transform.position.y > spr4.transform.position.y + (spr4.GetBounds().min.y/2))
				{
					if(gameObject.transform.position.x < spr4.transform.position.x+ (spr4.GetBounds().max.x/2))
					{
						if(gameObject.transform.position.y < spr4.transform.position.y+ (spr4.GetBounds().max.y/2))
						{
							if(!chk4)
							{
								if(alphaVar4 > 1.0f)
								{
									chk4 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar4 = 1.0f;
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									alphaVar4 += 0.005f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									// spr4 to spr9 fade out; for example, a counter of 0.25 shows
									// the sprite at alpha 0.75.
									spr4.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1-alphaVar4);
								}
							}
						}
					}
				}
			}
		}
		
		if(spr5 != null)
		{
			if(gameObject.transform.position.x > spr5.transform.position.x + (spr5.GetBounds().min.x /2))
			{
				if(gameObject.transform.position.y > spr5.transform.position.y + (spr5.GetBounds().min.y/2))
				{
					if(gameObject.transform.position.x < spr5.transform.position.x+ (spr5.GetBounds().max.x/2))
					{
						if(gameObject.transform.position.y < spr5.transform.position.y+ (spr5.GetBounds().max.y/2))
						{
							if(!chk5)
							{
								if(alphaVar5 > 1.0f)
								{
									chk5 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar5 = 1.0f;
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									alphaVar5 += 0.005f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									// Same fade-out as spr4, driven by this object's position at
									// 0.005 per call.
									spr5.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1-alphaVar5);
								}
							}
						}
					}
				}
			}
		}
		
		if(spr6 != null)
		{
			if(gameObject.transform.position.x > spr6.transform.position.x + (spr6.GetBounds().min.x /2))
			{
				if(gameObject.transform.position.y > spr6.transform.position.y + (spr6.GetBounds().min.y/2))
				{
					if(gameObject.transform.position.x < spr6.transform.position.x+ (spr6.GetBounds().max.x/2))
					{
						if(gameObject.transform.position.y < spr6.transform.position.y+ (spr6.GetBounds().max.y/2))
						{
							if(!chk6)
							{
								if(alphaVar6 > 1.0f)
								{
									chk6 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar6 = 1.0f;
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									alphaVar6 += 0.005f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									spr6.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1-alphaVar6);
								}
							}
						}
					}
				}
			}
		}
		
		if(spr7 != null)
		{
			if(gameObject.transform.position.x > spr7.transform.position.x + (spr7.GetBounds().min.x /2))
			{
				if(gameObject.transform.position.y > spr7.transform.position.y + (spr7.GetBounds().min.y/2))
				{
					if(gameObject.transform.position.x < spr7.transform.position.x+ (spr7.GetBounds().max.x/2))
					{
						if(gameObject.transform.position.y < spr7.transform.position.y+ (spr7.GetBounds().max.y/2))
						{
							if(!chk7)
							{
								if(alphaVar7 > 1.0f)
								{
									chk7 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar7 = 1.0f;
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									alphaVar7 += 0.005f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									spr7.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1-alphaVar7);
								}
							}
						}
					}
				}
			}
		}
		
		if(spr8 != null)
		{
			if(gameObject.transform.position.x > spr8.transform.position.x + (spr8.GetBounds().min.x /2))
			{
				if(gameObject.transform.position.y > spr8.transform.position.y + (spr8.GetBounds().min.y/2))
				{
					if(gameObject.transform.position.x < spr8.transform.position.x+ (spr8.GetBounds().max.x/2))
					{
						if(gameObject.transform.position.y < spr8.transform.position.y+ (spr8.GetBounds().max.y/2))
						{
							if(!chk8)
							{
								if(alphaVar8 > 1.0f)
								{
									chk8 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar8 = 1.0f;
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									alphaVar8 += 0.005f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									spr8.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1-alphaVar8);
								}
							}
						}
					}
				}
			}
		}
		
		
		
		if(spr9 != null)
		{
			if(gameObject.transform.position.x > spr9.transform.position.x + (spr9.GetBounds().min.x /2))
			{
				if(gameObject.transform.position.y > spr9.transform.position.y + (spr9.GetBounds().min.y/2))
				{
					if(gameObject.transform.position.x < spr9.transform.position.x+ (spr9.GetBounds().max.x/2))
					{
						if(gameObject.transform.position.y < spr9.transform.position.y+ (spr9.GetBounds().max.y/2))
						{
							if(!chk9)
							{
								if(alphaVar9 > 1.0f)
								{
									chk9 = true;
									if(sound != null){sound.Stop();}
									if(stars != null){stars.Play();}
									alphaVar9 = 1.0f;
									if(targetObject && !actionName.Equals(string.Empty))
										targetObject.SendMessage(actionName);
								}
								else
								{
									alphaVar9 += 0.005f;
									if(sound != null && !sound.isPlaying)
									{
										sound.Play();
									}
									spr9.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1-alphaVar9);
								}
							}
						}
					}
				}
			}
		}
		
		
		// Fires on every drag call, whether or not any target changed.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	void OnMouseUp()
	{
		// Sorting order returns to 10, below the held value of 20.
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
		// Snaps back to the local position captured at press, so targets change only while the
		// object is held over them; completed targets stay completed.
		gameObject.transform.localPosition = setPosOnUP;
		Cursor.visible = true;
		if (ActionUpEvent != null)
        { 
			ActionUpEvent();
		}
	}
	
	
	
}
