/*
 * Keeps Chartboost interstitials cached for the MainMenu and GameLoopEnd locations, and shows the
 * MainMenu one each time AppController.chartBoostMainMenu is raised, as MainMenuBtn does before it
 * loads a scene. Awake caches any location that has no ad ready. Start shows the cached ad, or the
 * AdMob object's interstitial if none is ready, then clears the flag and caches again.
 */
using UnityEngine;

public class ChartBoostCall : MonoBehaviour {

	void Awake()
	{
		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
		}

		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
		}
	}
	// Use this for initialization
	void Start () {
	
		if (AppController.chartBoostMainMenu) 
		{
			if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
			{
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
			}

			else
			{
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			
			// The flag is cleared whichever ad was shown, so reloading this scene without a fresh
			// flag shows no ad.
			AppController.chartBoostMainMenu = false;
		}
		
		if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
		{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ShowAdMobInter()
	{
		GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}

	void ShowChartBoostMainMenu()
	{
		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.MainMenu))
		{
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
		}
	}
}
