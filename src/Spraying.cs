/*
 * Lightens five injury sprites while the spray is aimed at them. TouchUp turns on the spray
 * particles and starts the audio when the bottle overlaps the particle parent. It then lowers the
 * alpha of each injury the particles overlap by 0.005 per call, stopping near 0.2 so none
 * disappears. TouchDown hides the particles and stops the sound. The alpha copies are static so
 * Pattii can read them to decide when spraying is done.
 */
using UnityEngine;

public class Spraying : MonoBehaviour {

	public GameObject injury1;
	public GameObject injury2;
	public GameObject injury3;
	public GameObject injury4;
	public GameObject injury5;
	public GameObject sprayParticles;
	public GameObject sprayBotle;
	public GameObject particlesParent;
	private SpriteRenderer injury1Renderer;
	/// <summary>
	/// Static, so there is one value per injury across all Spraying instances, and every Awake
	/// overwrites it with that renderer's current color.
	/// </summary>
	public static Color injury1Color;
	private SpriteRenderer injury2Renderer;
	public static Color injury2Color;
	private SpriteRenderer injury3Renderer;
	public static Color injury3Color;
	private SpriteRenderer injury4Renderer;
	public static Color injury4Color;
	private SpriteRenderer injury5Renderer;
	public static Color injury5Color;
	// Use this for initialization
	void Awake () 
	{
		injury1Renderer = injury1.GetComponent<SpriteRenderer> ();
		injury1Color = new Color (injury1Renderer.color.r, injury1Renderer.color.g, injury1Renderer.color.b, injury1Renderer.color.a);
		injury2Renderer = injury2.GetComponent<SpriteRenderer> ();
		injury2Color = new Color (injury2Renderer.color.r, injury2Renderer.color.g, injury2Renderer.color.b, injury2Renderer.color.a);
		injury3Renderer = injury3.GetComponent<SpriteRenderer> ();
		injury3Color = new Color (injury3Renderer.color.r, injury3Renderer.color.g, injury3Renderer.color.b, injury3Renderer.color.a);
		injury4Renderer = injury4.GetComponent<SpriteRenderer> ();
		injury4Color = new Color (injury4Renderer.color.r, injury4Renderer.color.g, injury4Renderer.color.b, injury4Renderer.color.a);
		injury5Renderer = injury5.GetComponent<SpriteRenderer> ();
		injury5Color = new Color (injury5Renderer.color.r, injury5Renderer.color.g, injury5Renderer.color.b, injury5Renderer.color.a);
	}
	
	void Start()
	{
		
	}
	void Update()
	{
		
	}
	public void TouchUp ()
	{ 	
		if (particlesParent.collider2D.bounds.Intersects (sprayBotle.collider2D.bounds)) {
			sprayParticles.SetActive (true);
			// Checking isPlaying stops repeated TouchUp calls from restarting the clip each time.
			if (!audio.isPlaying && AppController.isSound) {
				audio.Play ();
			}
		}
		if (sprayParticles.collider2D.bounds.Intersects (injury1.collider2D.bounds)) {
			// Alpha only steps down while above 0.2, so it ends at or just under 0.2. Starting
			// from 1.0 this takes about 160 overlapping calls, which meets Pattii's 0.2 threshold.
			if (injury1Color.a > 0.2) {
				injury1Color.a -= 0.005f;
			}
			injury1Renderer.color = injury1Color;
		}
		if (sprayParticles.collider2D.bounds.Intersects (injury2.collider2D.bounds)) {
			if (injury2Color.a > 0.2) {
				injury2Color.a -=  0.005f;
			}
			injury2Renderer.color = injury2Color;
		}
		if (sprayParticles.collider2D.bounds.Intersects (injury3.collider2D.bounds)) {
			if (injury3Color.a > 0.2) {
				injury3Color.a -=  0.005f;
			}
			injury3Renderer.color = injury3Color;
		}
		if (sprayParticles.collider2D.bounds.Intersects (injury4.collider2D.bounds)) {
			if (injury4Color.a > 0.2) {
				injury4Color.a -= 0.005f;
			}
			injury4Renderer.color = injury4Color;
		}
		if (sprayParticles.collider2D.bounds.Intersects (injury5.collider2D.bounds)) {
			if (injury5Color.a > 0.2) {
				injury5Color.a -=  0.005f;
			}
			injury5Renderer.color = injury5Color;
		}
	}
	public void TouchDown ()
	{
		sprayParticles.SetActive (false);
		audio.Stop ();
	}
}
