/*
 * Picks a finger by where searchBar lies. TouchUp shows the ring of five targets. TouchDown stores
 * the index of the overlapping child in AppController.selectFingerNo, which FingerSelection uses
 * to index its dirts, and switches to the nail-cutting view that CuttingBackBtn reverses.
 */
using UnityEngine;

public class SearchBar : MonoBehaviour {
	
	public GameObject searchBar;
	public GameObject ringParent;
	public GameObject level;
	public GameObject kid;
	public GameObject backhand;
	public GameObject cutNails;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	public void TouchUp()
	{
		ringParent.SetActive (true);

	}
	public void TouchDown()
	{
		// Children are tested in order from 0 to 4 and the chain stops at the first hit, so a bar
		// overlapping two rings selects the lower index; with no hit the view does not change.
		if (searchBar.collider2D.bounds.Intersects (ringParent.transform.GetChild(0).gameObject.collider2D.bounds)) 
		{
			AppController.selectFingerNo = 0;
			fingerSelected ();
		}

		else if (searchBar.collider2D.bounds.Intersects (ringParent.transform.GetChild(1).gameObject.collider2D.bounds)) 
		{
			AppController.selectFingerNo = 1;
			fingerSelected ();
		}

		else if (searchBar.collider2D.bounds.Intersects (ringParent.transform.GetChild(2).gameObject.collider2D.bounds)) 
		{
			AppController.selectFingerNo = 2;
			fingerSelected ();
		}

		else if (searchBar.collider2D.bounds.Intersects (ringParent.transform.GetChild(3).gameObject.collider2D.bounds)) 
		{
			AppController.selectFingerNo = 3;
			fingerSelected ();
		}

		else if (searchBar.collider2D.bounds.Intersects (ringParent.transform.GetChild(4).gameObject.collider2D.bounds)) 
		{
			AppController.selectFingerNo = 4;
			fingerSelected ();
		}
		// The ring is hidden whether or not a finger was chosen.
		ringParent.SetActive (false);
	}

	void fingerSelected()
	{
		level.SetActive (false);
		kid.SetActive (false);
		backhand.SetActive (false);
		cutNails.SetActive (true);
	}
}
