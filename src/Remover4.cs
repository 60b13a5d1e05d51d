/*
 * Uses the same fade as Remover2: each TouchUp with the remover over the dirt lowers its alpha,
 * and the dirt is hidden at zero.
 */
using UnityEngine;

public class Remover4 : MonoBehaviour {

	public GameObject remover;
	public GameObject dirt;
	
	SpriteRenderer dirtRenderer;
	Color dirtColor;
	public int check;

	// Use this for initialization
	void Awake () {
		dirtRenderer = dirt.GetComponent<SpriteRenderer>();
		// The colour is read only once, here, so any change made elsewhere to the renderer's
		// colour is overwritten by the next fade step.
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
