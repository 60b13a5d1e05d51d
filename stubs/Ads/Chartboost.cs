// Stand-in for the Chartboost ad SDK (ChartboostSDK), not the SDK: no ad network is reached.
// Caching makes one interstitial ready at that location; showing records it and uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation
	{
		MainMenu,
		GameLoopEnd
	}

	public static class Chartboost
	{
		private static readonly HashSet<CBLocation> cached = new HashSet<CBLocation> ();

		public static bool hasInterstitial (CBLocation location)
		{
			return cached.Contains (location);
		}

		public static void cacheInterstitial (CBLocation location)
		{
			cached.Add (location);
		}

		public static void showInterstitial (CBLocation location)
		{
			if (cached.Remove (location))
				Debug.Log ("Chartboost.showInterstitial(" + location + ")");
		}
	}
}
