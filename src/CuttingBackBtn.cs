using UnityEngine;

public class CuttingBackBtn : MonoBehaviour {

	public GameObject level;
	public GameObject kid;
	public GameObject backhand;
	public GameObject cutNails;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// A click undoes SearchBar.fingerSelected and returns to the level view.
		if (Utility.isClicked_2D (collider2D)) 
		{
			kid.SetActive(true);
			level.SetActive(true);
			backhand.SetActive(true);
			cutNails.SetActive(false);


		}
	
	}

}
