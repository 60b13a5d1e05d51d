/*
 * Xunit tests drive the example's menu and game scenes through Host and Engine calls and check the
 * results in Debug.lines, Application.loadedLevel and PlayerPrefs. Each test first loads a scene,
 * with Host.Load or Host.Game. Tests that compare whole log sequences clear Debug.lines first, so
 * lines logged during loading do not count.
 */
using UnityEngine;
using Xunit;

// The example's scenes: the menu's buttons Play (0, 0), More Games (50, 0) and Rate Us (100, 0);
// the babies at (0, 0) and (50, 0); in the game, the buttons at y 300.
public class MenuTests
{
	/// <summary>
	/// Expected log line for the click sound heard on each button tapped in these tests.
	/// </summary>
	const string PlaySound = "currentActivity.playSound(0, False)";

	[Fact]
	public void LoadingScreenLoadsItsLevelAfterFiveSeconds ()
	{
		Host.Load (0);
		float due = Time.time + 5f;
		// The loop stops one frame short of the five-second mark, so the level must still be 0
		// here and the next frame must switch it.
		while (Time.time + Time.deltaTime < due)
			Engine.Frame ();
		Assert.Equal (0, Application.loadedLevel);
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MenuButtonsLogOpenTheStoreAndPlay ()
	{
		Host.Load (1);
		Debug.lines.Clear ();
		// A tap between two buttons, and a touch that begins there and moves onto Play, must log
		// nothing.
		Host.Tap (25, 0);
		Host.Touch (TouchPhase.Began, 25, 0);
		Host.Touch (TouchPhase.Moved, 0, 0);
		Assert.Empty (Debug.lines);

		Host.Tap (50, 0);
		Assert.Equal (new[] { PlaySound, "currentActivity.generateGAEvent(UX, touch, MoreGames, null)", "Application.OpenURL(market://search?q=pub:Example+Studio)" }, Debug.lines);
		Debug.lines.Clear ();
		Host.Tap (100, 0);
		Assert.Equal (new[] { PlaySound, "currentActivity.generateGAEvent(UX, touch, RateUs, null)", "Application.OpenURL(market://details?id=com.example.littlehanddoctor)" }, Debug.lines);
		// The store buttons log and open links but leave the menu loaded.
		Assert.Equal (1, Application.loadedLevel);

		Debug.lines.Clear ();
		Host.Tap (0, 0);
		Assert.Equal (PlaySound, Debug.lines [0]);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuButtonShowsOneMainMenuInterstitial ()
	{
		Host.Game ();
		Host.Tap (250, 300);
		// The interstitial is checked one frame after the level change.
		Assert.Equal (1, Application.loadedLevel);
		Engine.Frame ();
		Assert.Equal (1, Host.Count ("Chartboost.showInterstitial(MainMenu)"));

		Host.Load (1);
		// Loading the menu directly must not count as pressing the main-menu button.
		Assert.Equal (0, Host.Count ("Chartboost.showInterstitial(MainMenu)"));
		Assert.Equal (0, Host.Count ("AdMob: AdMob interstitial shown"));
	}

	[Fact]
	public void LastNextButtonShowsAnAdCountsTheGameAndGoesOn ()
	{
		Host.Game ();
		int played = PlayerPrefs.GetInt ("GamePlayed");
		// Set to 9 so the next button is already showing, matching the threshold checked in
		// ToolTests.
		AppController.frontHandNextBtn = 9;
		Engine.Frame ();
		Debug.lines.Clear ();
		Host.Tap (200, 300);
		// Only the first two lines are compared, since more may follow them.
		Assert.Equal (new[] { PlaySound, "Chartboost.showInterstitial(GameLoopEnd)" }, Debug.lines.GetRange (0, 2));
		Assert.Equal (played + 1, PlayerPrefs.GetInt ("GamePlayed"));
		Assert.Equal (2, Application.loadedLevel);

		// Straight back into a game, the game-end ad is used up until the menu caches another.
		Host.Tap (0, 0);
		Engine.Frame ();
		AppController.frontHandNextBtn = 9;
		Engine.Frame ();
		Host.Tap (200, 300);
		// The second game end falls back to AdMob, and the game is still counted.
		Assert.Equal (1, Host.Count ("AdMob: AdMob interstitial shown"));
		Assert.Equal (played + 2, PlayerPrefs.GetInt ("GamePlayed"));
	}

	[Fact]
	public void ChosenBabyIsShownInTheGame ()
	{
		Host.Load (1);
		Host.Tap (0, 0);
		// The baby at x 50 has index 1, so the game's kid sprite must be child [1].
		Host.Tap (50, 0);
		Assert.Equal (3, Application.loadedLevel);
		Engine.Frame ();
		Assert.Same (Host.Find<ChildSprite> ("kid").child [1], Host.Find<SpriteRenderer> ("kid").sprite);
	}

	[Fact]
	public void HandButtonFlipsFrontAndBack ()
	{
		Host.Game ();
		Debug.lines.Clear ();
		Host.Tap (100, 300);
		Host.Tap (100, 300);
		// The two taps alternate, and the hand and its button always get opposite triggers.
		Assert.Equal (new[] {
			PlaySound, "hand: Animator.SetTrigger(Back)", "handBtn: Animator.SetTrigger(Front)",
			PlaySound, "hand: Animator.SetTrigger(Front)", "handBtn: Animator.SetTrigger(Back)"
		}, Debug.lines);
	}

	[Fact]
	public void TrayButtonShowsOneTrayAndHidesTheOther ()
	{
		Host.Game ();
		ItemsActiveBtn button = Host.Find<ItemsActiveBtn> ("tray2Btn");
		Host.Tap (50, 300);
		Assert.True (button.activeItems.activeSelf);
		Assert.False (button.deactiveItems.activeSelf);
	}

	[Fact]
	public void ScreenViewIsSentWithItsName ()
	{
		Host.Load (1);
		// Debug.lines is not cleared here, because the screen view is logged while loading.
		Assert.Contains ("currentActivity.generateGAScreenView(MainMenu)", Debug.lines);
	}
}
