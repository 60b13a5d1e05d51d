/*
 * On TouchDown, activates upperstrecher1 or upperstrecher2 for each one that strecher overlaps.
 * For each such overlap it also shows the clock and fires its "Time" trigger. TouchUp does
 * nothing.
 */
using UnityEngine;

public class Strecher : MonoBehaviour {

	public GameObject strecher;
	public GameObject upperstrecher1;
	public GameObject upperstrecher2;
	public GameObject clock;
	private Animator clockAnim;
	void Awake( )
	{
		clockAnim=clock.GetComponent<Animator>();
	}

	public void TouchUp ()
	{
		
	}
	public void TouchDown ()
	{  
		
		if (strecher.collider2D.bounds.Intersects (upperstrecher1.collider2D.bounds)) 
		{  
			upperstrecher1.SetActive(true);
			clock.SetActive(true);
			clockAnim.SetTrigger("Time");			
		}
		if (strecher.collider2D.bounds.Intersects (upperstrecher2.collider2D.bounds)) {	
			upperstrecher2.SetActive(true);
			clock.SetActive(true);
			clockAnim.SetTrigger("Time");	
		}
	}
}
