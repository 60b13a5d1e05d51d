/*
 * On TouchDown, handles sunnyPlast1 and sunnyPlast2 separately for each one that sunnyPlast
 * overlaps. It activates that object, shows the clock, fires its "Time" trigger, and hides the
 * matching cut1 or cut2.
 */
using UnityEngine;

public class SunnyPlast : MonoBehaviour {

	public GameObject sunnyPlast;
	public GameObject sunnyPlast1;
	public GameObject sunnyPlast2;
	public GameObject cut1;
	public GameObject cut2;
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
		
		if (sunnyPlast.collider2D.bounds.Intersects (sunnyPlast1.collider2D.bounds)) 
		{  
			sunnyPlast1.SetActive(true);
			clock.SetActive(true);
			clockAnim.SetTrigger("Time");
			cut1.SetActive(false);			
		}
		if (sunnyPlast.collider2D.bounds.Intersects (sunnyPlast2.collider2D.bounds)) {	
			sunnyPlast2.SetActive(true);
			clock.SetActive(true);
			clockAnim.SetTrigger("Time");
			cut2.SetActive(false);
		}
	}
}
