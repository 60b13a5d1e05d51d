using UnityEngine;

public class SoundPoolInit : MonoBehaviour {

	public static AndroidJavaObject activity;

	// Use this for initialization
	void Awake () {

		// Android only. Keeps the current activity so the buttons can call playSound on it.
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");

		activity = unityPlayer.GetStatic <AndroidJavaObject> ("currentActivity");
	}
}
