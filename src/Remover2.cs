/*
 * Fades the dirt sprite while the remover overlaps it during TouchUp calls, and hides it once it
 * is fully transparent.
 */
using UnityEngine;

public class Remover2 : MonoBehaviour {

	public GameObject remover;
	public GameObject dirt;
	
	SpriteRenderer dirtRenderer;
	Color dirtColor;
	public int check;

	// Use this for initialization
	void Awake () {

		dirtRenderer = dirt.GetComponent<SpriteRenderer>();
		dirtColor = new Color(dirtRenderer.color.r, dirtRenderer.color.g, dirtRenderer.color.b, dirtRenderer.color.a);
	}

	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void TouchUp()
	{
		Debug.Log ("check :: " + check);
		if (remover.collider2D.bounds.Intersects (dirt.collider2D.bounds)) 
		{
			if (dirtColor.a > 0) {
				// Each overlapping call takes 0.005 off alpha, so dirt that starts at alpha 1
				// needs about 200 calls to vanish.
				dirtColor.a -= 0.005f;
			}
			
			dirtRenderer.color = dirtColor;
			
			if (dirtColor.a <= 0) {
				dirt.SetActive (false);
			}
		}
	}
	public void TouchDown()
	{
		
	}
}
