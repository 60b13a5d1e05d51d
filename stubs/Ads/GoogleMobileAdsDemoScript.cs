// Stand-in for the AdMob (Google Mobile Ads) script, not the SDK: no ad network is reached, and
// showing an interstitial only records that one showed.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public void ShowInterstitial ()
	{
		Debug.Log (gameObject.name + ": AdMob interstitial shown");
	}
}
