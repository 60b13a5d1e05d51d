/*
 * On TouchUp, once pati overlaps upperPatti and all five Spraying injury alphas are at 0.2 or
 * less, shows upperPatti, hides pati's renderer, and stops checking.
 */
using UnityEngine;

public class Pattii : MonoBehaviour {
	public GameObject pati;	
	public GameObject upperPatti;
	private bool isDone=false;

	public void TouchUp ()
	{
		if(!isDone)
		{
			if (pati.collider2D.bounds.Intersects (upperPatti.collider2D.bounds)&& Spraying.injury1Color.a<=0.2f&& Spraying.injury2Color.a<=0.2f&& Spraying.injury3Color.a<=0.2f&& Spraying.injury4Color.a<=0.2f&& Spraying.injury5Color.a<=0.2f) 
			{
				upperPatti.SetActive(true);
				pati.renderer.enabled=false;
				isDone=true;				
			}          
		}
	}
	public void TouchDown ()
	{
	
	}
}
