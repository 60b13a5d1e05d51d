using UnityEngine;

public class ItemsActiveBtn : MonoBehaviour {

	public GameObject activeItems;
	public GameObject deactiveItems;	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (AppController.isSound) {
				SoundPoolInit.activity.Call <int> ("playSound", 0, false);
			}
			// Shows activeItems and hides deactiveItems, so repeated taps change nothing further.
			activeItems.SetActive (true);
			deactiveItems.SetActive (false);
		}
	}
}
