using UnityEngine;

public class AppController {

	// The game's shared state, read and written by the scripts across scenes.
	// Nothing in the game turns the sound off.
	public static bool isSound = true;
	// Set by MainMenuBtn so that ChartBoostCall shows one main-menu interstitial.
	public static bool chartBoostMainMenu;
	public static int babyNoSelected;
	public static int selectFingerNo;
	// Raised by DragItem at each release of a tool; the next buttons wait for it.
	public static int frontHandNextBtn;
	// Holds the tools still while the bandage animation runs.
	public static bool animationCheck;
	// Saved by LastNextBtn, so the count goes on across starts.
	public static int gamePlayed = PlayerPrefs.GetInt ("GamePlayed");
}
