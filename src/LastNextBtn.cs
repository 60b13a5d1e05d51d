/*
 * On click, plays sound, shows the GameLoopEnd Chartboost interstitial or else the AdMob one,
 * counts the play and loads the scene at index btn.
 */
using UnityEngine;

public class LastNextBtn : MonoBehaviour {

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


			if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
			{
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
			}

			else
			{
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}

			AppController.gamePlayed++;
			PlayerPrefs.SetInt("GamePlayed",AppController.gamePlayed);
			// The count is saved before LoadLevel, so it is written before this scene is left.
			PlayerPrefs.Save();
			Application.LoadLevel(btn);
		}
	}
}
