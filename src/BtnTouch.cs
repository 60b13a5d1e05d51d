/*
 * Each frame, when this object's 2D collider is clicked, plays sound 0 if sound is on, then acts
 * by btn: 2 loads scene 2, and 1 or 3 send an analytics event and open a store link.
 */
using UnityEngine;

public class BtnTouch : MonoBehaviour {

	public int btn;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D>()))
		{
			if (AppController.isSound)
			{
				SoundPoolInit.activity.Call <int> ("playSound",0, false);
			}
			if(btn==2){	
				Application.LoadLevel (btn);
				}
			if(btn==1){
				GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", "MoreGames",null);
				Application.OpenURL("market://search?q=pub:Example+Studio");
				
				}
			if(btn==3){
				GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", "RateUs",null);
				Application.OpenURL("market://details?id=com.example.littlehanddoctor");
			}
				
		}
		
	}
}
