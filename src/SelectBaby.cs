/*
 * When its collider is clicked, plays the click sound if enabled, stores babyNo as the selected
 * baby, and loads scene 3.
 */
using UnityEngine;

public class SelectBaby : MonoBehaviour {

	public int babyNo;
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D>()))
		{		
			if (AppController.isSound)
			{
				SoundPoolInit.activity.Call <int> ("playSound",0, false);
			}
			AppController.babyNoSelected = babyNo;
			Application.LoadLevel (3);
		}
	}
}
