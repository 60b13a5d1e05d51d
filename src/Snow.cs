/*
 * Fades the redness sprite by 0.005 alpha per TouchUp call while snow overlaps it during a moving
 * touch. It works on a color copy taken in Awake and deactivates redness once alpha reaches zero.
 */
using UnityEngine;

public class Snow : MonoBehaviour {
	
	public GameObject redness;
	public GameObject snow;
	private SpriteRenderer rednessRenderer;
	private Color rednessColor;
	
	void Awake ()
	{
		rednessRenderer = redness.GetComponent<SpriteRenderer> ();
		rednessColor = new Color (rednessRenderer.color.r, rednessRenderer.color.g, rednessRenderer.color.b, rednessRenderer.color.a);
	}
	
	public void TouchUp ()
	{
		if (redness.collider2D.bounds.Intersects (snow.collider2D.bounds) && Utility.isTouched () && Utility.getTouched_Phase2D (0) == TouchPhase.Moved) {
			if (rednessColor.a > 0) {			
				rednessColor.a -= 0.005f;
			}		
			rednessRenderer.color = rednessColor;
		}
		if (rednessColor.a <= 0)
		{
			redness.SetActive(false);
		}
	}
	public void TouchDown ()
	{       
	}	
}
