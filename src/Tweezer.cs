/*
 * Moves two pins away when the tweezer touches them. TouchDown, on overlap with a pin's collider,
 * shows the matching tweezer pose, hides that pin's wound, hides the main tweezer's renderer and
 * sets the pin's flag. Update then advances that pin's progress each frame, keeps the audio
 * playing, and slides the pin along x toward its target, deactivating it when progress reaches 1.
 */
using UnityEngine;

public class Tweezer : MonoBehaviour {

	public GameObject tweezer;
	public GameObject tweezer1;
	public GameObject tweezer2;
	public GameObject colliderPin1;
	public GameObject colliderPin2;
	public GameObject pin1;
	public GameObject pin2;
	public GameObject pin1wound;	
	public GameObject pin2wound;
	public Vector2 targetPositionTweezer1;
	public Vector2 targetPositionTweezer2;
	public Vector2 targetPositionPin1;
	public Vector2 targetPositionPin2;
	/// <summary>
	/// Lerp progress of each pin; at 0.008 per frame a pin takes 125 frames to reach 1.
	/// </summary>
	private float pin1Progress;
	private float pin2Progress;
	/// <summary>
	/// Set by TouchDown and cleared by Update once that pin's progress completes.
	/// </summary>
	private bool pin1Check=false;
	private bool pin2Check=false;

	
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () 
	{

		if(pin1Check)
		{	
			pin1Progress+=0.008f;
			if(!audio.isPlaying && AppController.isSound)
			{
				audio.Play();
			}
			// The lerp starts from this object's current x each frame and keeps its y and z, so
			// the pin's path follows this object. Only the x of targetPositionPin1 is read.
			pin1.transform.position = new Vector3(Mathf.Lerp(transform.position.x, targetPositionPin1.x, pin1Progress), transform.position.y,transform.position.z);
		}
		if(pin2Check)
		{
			pin2Progress+=0.008f;
			if(!audio.isPlaying&& AppController.isSound)
			{
				audio.Play();
			}
			pin2.transform.position = new Vector3(Mathf.Lerp(transform.position.x, targetPositionPin2.x, pin2Progress), transform.position.y,transform.position.z);
		}
		// Finishing a pin resets its progress to 0, stops the sound and shows the tweezer
		// again.
		if (pin2Check && pin2Progress>=1f)
		{
			pin2Progress=0f;
			audio.Stop();
			tweezer.renderer.enabled=true;
			pin2.SetActive(false);			
			pin2Check=false;
		}
		if (pin1Check && pin1Progress>=1f)
		{
			pin1Progress=0f;
			audio.Stop();
			tweezer.renderer.enabled=true;
			pin1.SetActive(false);					
			pin1Check=false;
		}
	}
	public void TouchUp ()
	{  		
	}


	public void TouchDown ()
	{        
		// Both pins can be flagged in one call if the tweezer overlaps both colliders.
		if (tweezer.collider2D.bounds.Intersects (colliderPin1.collider2D.bounds)) {		
			pin1Check=true;
			tweezer1.SetActive(true);
			pin1wound.SetActive(false);
			tweezer.renderer.enabled=false;
		}
		if (tweezer.collider2D.bounds.Intersects (colliderPin2.collider2D.bounds)) {	
			pin2Check=true;
			tweezer2.SetActive(true);
			pin2wound.SetActive(false);
			tweezer.renderer.enabled=false;
		}       
	}
}
