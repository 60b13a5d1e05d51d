/*
 * TouchUp checks the dropper against each of three injuries. For each overlap it shows the drop,
 * plays this object's audio if sound is on, and fires that injury's "Droping" trigger. TouchDown
 * hides the drop and stops the audio.
 */
using UnityEngine;

public class Droper : MonoBehaviour {

	public GameObject injury1;
	public GameObject injury2;
	public GameObject injury3;
	public GameObject dropr;
	public GameObject drop;
	private Animator injury1Anim;
	private Animator injury2Anim;
	private Animator injury3Anim;

	void Awake () 
	{
		injury1Anim=injury1.GetComponent<Animator>();
		injury2Anim=injury2.GetComponent<Animator>();
		injury3Anim=injury3.GetComponent<Animator>();
	}

	public void TouchUp ()
	{        
		// The tests are independent, so overlapping two injuries fires both triggers and calls
		// Play twice.
		if (dropr.collider2D.bounds.Intersects (injury1.collider2D.bounds)) 
		{
			drop.SetActive(true);
			if (AppController.isSound) 
			{				
				audio.Play();					
			}
			injury1Anim.SetTrigger("Droping");
		}
		if (dropr.collider2D.bounds.Intersects (injury2.collider2D.bounds)) 
		{
			drop.SetActive(true);
			if (AppController.isSound) 
			{				
				audio.Play();					
			}
			injury2Anim.SetTrigger("Droping");
		}
		if (dropr.collider2D.bounds.Intersects (injury3.collider2D.bounds)) 
		{
			drop.SetActive(true);
			if (AppController.isSound) 
			{				
				audio.Play();					
			}
			injury3Anim.SetTrigger("Droping");
		}
	}
	public void TouchDown ()
	{
		drop.SetActive(false);
		audio.Stop ();
	}
}
