/*
 * TouchUp hides the nail when the cutter overlaps it and plays this object's clip if sound is on
 * and the clip is not already playing; TouchDown stops the clip.
 */
using UnityEngine;

public class Remover3 : MonoBehaviour {
	
	public GameObject nailCutter;
	public GameObject nail;

	public int check;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void TouchUp()
	{
		Debug.Log ("check :: " + check);
	
		if (nailCutter.collider2D.bounds.Intersects (nail.collider2D.bounds))
		{
			nail.SetActive(false);
			if (!audio.isPlaying && AppController.isSound) {
				audio.Play ();
			}

		}
	}
	
	public void TouchDown()
	{
		audio.Stop ();
	}
}
