using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {

	public static AndroidJavaClass GAClass;
	public static AndroidJavaObject GAActivity;

	// Use this for initialization
	void Awake () {

		// Android only. Keeps the current activity so GAScreenLog can call generateGAScreenView on
		// it.
		GAClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		
		GAActivity = GAClass.GetStatic <AndroidJavaObject> ("currentActivity");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
