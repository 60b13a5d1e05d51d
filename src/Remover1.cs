/*
 * TouchUp hides each of the first three children of dirtParent whose collider bounds overlap the
 * remover's.
 */
using UnityEngine;

public class Remover1 : MonoBehaviour {

	public GameObject remover;
	public GameObject dirtParent;

	public int check;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void TouchUp()
	{


		// dirtParent needs at least three children with 2D colliders; hidden children keep their
		// place, so indices 0 to 2 point at the same objects on later calls.
		if (remover.collider2D.bounds.Intersects (dirtParent.transform.GetChild(0).gameObject.collider2D.bounds)) 
		{
			dirtParent.transform.GetChild(0).gameObject.SetActive(false);
		}

		if (remover.collider2D.bounds.Intersects (dirtParent.transform.GetChild(1).gameObject.collider2D.bounds)) 
		{
			dirtParent.transform.GetChild(1).gameObject.SetActive(false);
		}

		if (remover.collider2D.bounds.Intersects (dirtParent.transform.GetChild(2).gameObject.collider2D.bounds)) 
		{
			dirtParent.transform.GetChild(2).gameObject.SetActive(false);
		}
	}
	public void TouchDown()
	{
	}


}
