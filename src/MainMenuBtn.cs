using UnityEngine;

public class MainMenuBtn : MonoBehaviour {

	public int btn;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (collider2D)) 
		{
			if(AppController.isSound)
			{
				SoundPoolInit.activity.Call<int>("playSound",0,false);
			}

			// Tells ChartBoostCall.Start to show one main-menu interstitial.
			AppController.chartBoostMainMenu = true;
			Application.LoadLevel(btn);
		}
	}
}
