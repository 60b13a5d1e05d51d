/*
 * Fades three injury sprites with a light. Each TouchUp shows the light, starts the clip and dims
 * any injury the light overlaps while the first touch is moving. TouchDown hides the light and
 * stops the clip.
 */
using UnityEngine;

public class Toruch : MonoBehaviour {
	
	public GameObject laser1, laser2, laser3;
	public GameObject toruchlight;

	SpriteRenderer injury1Renderer;
	Color injury1Color;

	SpriteRenderer injury2Renderer;
	Color injury2Color;

	SpriteRenderer injury3Renderer;
	Color injury3Color;

	void Awake ()
	{
		injury1Renderer = laser1.GetComponent<SpriteRenderer>();
		// A copy of each injury's starting colour is kept, and afterwards only its alpha changes.
		injury1Color = new Color(injury1Renderer.color.r, injury1Renderer.color.g, injury1Renderer.color.b, injury1Renderer.color.a);

		injury2Renderer = laser2.GetComponent<SpriteRenderer>();
		injury2Color = new Color(injury2Renderer.color.r, injury2Renderer.color.g, injury2Renderer.color.b, injury2Renderer.color.a);

		injury3Renderer = laser3.GetComponent<SpriteRenderer>();
		injury3Color = new Color(injury3Renderer.color.r, injury3Renderer.color.g, injury3Renderer.color.b, injury3Renderer.color.a);
	}

	public void TouchUp()
	{
		toruchlight.SetActive (true);
		if (!audio.isPlaying && AppController.isSound) {
			audio.Play ();
		}
		// This needs an active touch whose first finger is moving, so a still touch over an injury
		// does not fade it.
		if (laser1.collider2D.bounds.Intersects (toruchlight.collider2D.bounds) && Utility.isTouched () 
		    && Utility.getTouched_Phase2D (0) == TouchPhase.Moved) {
			if (injury1Color.a > 0) {
				// Alpha drops by 0.01 per qualifying call, so an injury that starts at alpha 1
				// disappears after about 100 moving calls over it.
				injury1Color.a -= 0.01f;
			}
			injury1Renderer.color = injury1Color;
		}
		// This check sits outside the overlap test, so an injury whose alpha has reached zero is
		// hidden wherever the light is.
		if(injury1Color.a <= 0)
		{
			laser1.SetActive(false);
		}

		if (laser2.collider2D.bounds.Intersects (toruchlight.collider2D.bounds) && Utility.isTouched () 
		    && Utility.getTouched_Phase2D (0) == TouchPhase.Moved) {
			if (injury2Color.a > 0) {
				injury2Color.a -= 0.01f;
			}
			injury2Renderer.color = injury2Color;
		}

		if(injury2Color.a <= 0)
		{
			laser2.SetActive(false);
		}

		if (laser3.collider2D.bounds.Intersects (toruchlight.collider2D.bounds) && Utility.isTouched () 
		    && Utility.getTouched_Phase2D (0) == TouchPhase.Moved) {
			if (injury3Color.a > 0) {
				injury3Color.a -= 0.01f;
			}
			injury3Renderer.color = injury3Color;
		}
		if(injury3Color.a <= 0)
		{
			laser3.SetActive(false);
		}

	}

	public void TouchDown()
	{
		toruchlight.SetActive (false);
		audio.Stop ();
	}
}
