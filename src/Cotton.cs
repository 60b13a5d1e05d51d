/*
 * Fades three injury sprites while a touch drags the cotton object over them, and deactivates each
 * one once its alpha reaches zero. Awake copies each renderer's starting color into a field. Each
 * outside call to TouchUp lowers a copy's alpha when the cotton's bounds overlap that injury and
 * the first touch is moving, then writes the copy back to the renderer. Injury1 loses a fixed
 * 0.005 per call, while the other two lose Time.fixedDeltaTime.
 */
using UnityEngine;

public class Cotton : MonoBehaviour {
	
	public GameObject injury1;
	public GameObject injury2;
	public GameObject injury3;
	public GameObject cottons;
	private SpriteRenderer injury1Renderer;
	private Color injury1Color;
	private SpriteRenderer injury2Renderer;
	private Color injury2Color;
	private SpriteRenderer injury3Renderer;
	private Color injury3Color;

	void Awake ()
	{
		injury1Renderer = injury1.GetComponent<SpriteRenderer> ();
		// Color is a struct, so lowering this copy changes the sprite only when it is assigned
		// back to the renderer.
		injury1Color = new Color (injury1Renderer.color.r, injury1Renderer.color.g, injury1Renderer.color.b, injury1Renderer.color.a);
		injury2Renderer = injury2.GetComponent<SpriteRenderer> ();
		injury2Color = new Color (injury2Renderer.color.r, injury2Renderer.color.g, injury2Renderer.color.b, injury2Renderer.color.a);
		injury3Renderer = injury3.GetComponent<SpriteRenderer> ();
		injury3Color = new Color (injury3Renderer.color.r, injury3Renderer.color.g, injury3Renderer.color.b, injury3Renderer.color.a);
	}
	
	public void TouchUp ()
	{

		if (injury1.collider2D.bounds.Intersects (cottons.collider2D.bounds) && Utility.isTouched () && Utility.getTouched_Phase2D (0) == TouchPhase.Moved) {
			if (injury1Color.a > 0) {
				// At 0.005 per call, an injury starting at alpha 1 needs about 200 overlapping
				// moving-touch calls to vanish.
				injury1Color.a -= 0.005f;
			}
			injury1Renderer.color = injury1Color;
		}
		// This is checked on every call, with or without overlap, so an injury whose alpha has
		// reached zero stays hidden.
		if (injury1Color.a <= 0) {
			injury1.SetActive (false);
		}
		if (injury2.collider2D.bounds.Intersects (cottons.collider2D.bounds) && Utility.isTouched () && Utility.getTouched_Phase2D (0) == TouchPhase.Moved) {
			if (injury2Color.a > 0) {
				injury2Color.a -= Time.fixedDeltaTime;
			}
			injury2Renderer.color = injury2Color;		
		} 
		if (injury2Color.a <= 0) {
			injury2.SetActive (false);
		}
		if (injury3.collider2D.bounds.Intersects (cottons.collider2D.bounds) && Utility.isTouched () && Utility.getTouched_Phase2D (0) == TouchPhase.Moved) {
			if (injury3Color.a > 0) {
				injury3Color.a -= Time.fixedDeltaTime;
			}
			injury3Renderer.color = injury3Color;
		}
		if (injury3Color.a <= 0) {
			injury3.SetActive (false);
		}

		
	}	
	public void TouchDown ()
	{       
		
	}
}
