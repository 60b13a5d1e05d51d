using ChartboostSDK;
using UnityEngine;
using Xunit;

public class MenuTests
{
	const string PlaySound = "currentActivity.playSound(0, False)";
	static readonly Sprite[] babies = { new Sprite { name = "baby0" }, new Sprite { name = "baby1" } };

	static void Menu (int level)
	{
		if (level != 1)
			return;
		new GameObject ("SoundPool").AddComponent<SoundPoolInit> ();
		new GameObject ("GoogleAnalytics").AddComponent<GoogleAnalytics> ();
		new GameObject ("ChartBoost").AddComponent<ChartBoostCall> ();
		new GameObject ("AdMob").AddComponent<GoogleMobileAdsDemoScript> ();
		Host.Box ("More Games", 0, 0).AddComponent<BtnTouch> ().btn = 1;
		Host.Box ("Play", 100, 0).AddComponent<BtnTouch> ().btn = 2;
		Host.Box ("Rate Us", 200, 0).AddComponent<BtnTouch> ().btn = 3;
	}

	static void Game (int level)
	{
		if (level != 3)
			return;
		new GameObject ("SoundPool").AddComponent<SoundPoolInit> ();
		new GameObject ("AdMob").AddComponent<GoogleMobileAdsDemoScript> ();
		Host.Box ("MainMenu", 0, 0).AddComponent<MainMenuBtn> ().btn = 1;
		Host.Box ("Next", 100, 0).AddComponent<LastNextBtn> ().btn = 2;
	}

	[Fact]
	public void LoadingScreenLoadsItsLevelAfterFiveSeconds ()
	{
		Host.Load (0, level => { if (level == 0) new GameObject ("loading").AddComponent<loading> ().btn = 1; });
		float due = Time.time + 5f;
		while (Time.time + Time.deltaTime < due)
			Engine.Frame ();
		Assert.Equal (0, Application.loadedLevel);
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MenuButtonsLogOpenTheStoreAndPlay ()
	{
		Host.Load (1, Menu);
		Host.Tap (50, 0);
		Host.Touch (TouchPhase.Began, 50, 0);
		Host.Touch (TouchPhase.Moved, 0, 0);
		Assert.Empty (Debug.lines);

		Host.Tap (0, 0);
		Assert.Equal (new[] { PlaySound, "currentActivity.generateGAEvent(UX, touch, MoreGames, null)", "Application.OpenURL(market://search?q=pub:Example+Studio)" }, Debug.lines);
		Debug.lines.Clear ();
		Host.Tap (200, 0);
		Assert.Equal (new[] { PlaySound, "currentActivity.generateGAEvent(UX, touch, RateUs, null)", "Application.OpenURL(market://details?id=com.example.littlehanddoctor)" }, Debug.lines);
		Assert.Equal (1, Application.loadedLevel);

		Debug.lines.Clear ();
		Host.Tap (100, 0);
		Assert.Equal (new[] { PlaySound }, Debug.lines);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuButtonShowsOneMainMenuInterstitial ()
	{
		Host.Load (3, level => { Menu (level); Game (level); });
		Host.Tap (0, 0);
		Assert.Equal (1, Application.loadedLevel);
		Engine.Frame ();
		Assert.Equal (1, Host.Count ("Chartboost.showInterstitial(MainMenu)"));

		Host.Load (1, Menu);
		Assert.Equal (0, Host.Count ("Chartboost.showInterstitial(MainMenu)"));
		Assert.Equal (0, Host.Count ("AdMob: AdMob interstitial shown"));
	}

	[Fact]
	public void LastNextButtonShowsAnAdCountsTheGameAndGoesOn ()
	{
		Host.Load (1, Menu);
		Host.Load (3, Game);
		int played = PlayerPrefs.GetInt ("GamePlayed");
		Host.Tap (100, 0);
		Assert.Equal (new[] { PlaySound, "Chartboost.showInterstitial(GameLoopEnd)" }, Debug.lines);
		Assert.Equal (played + 1, PlayerPrefs.GetInt ("GamePlayed"));
		Assert.Equal (2, Application.loadedLevel);

		// The game-end ad is used up until the menu caches another, so AdMob shows.
		Host.Load (3, Game);
		Host.Tap (100, 0);
		Assert.Equal (1, Host.Count ("AdMob: AdMob interstitial shown"));
		Assert.Equal (played + 2, PlayerPrefs.GetInt ("GamePlayed"));
	}

	[Fact]
	public void ChosenBabyIsShownInTheGame ()
	{
		Host.Load (2, level => {
			new GameObject ("SoundPool").AddComponent<SoundPoolInit> ();
			if (level == 2) {
				Host.Box ("baby0", 0, 0).AddComponent<SelectBaby> ().babyNo = 0;
				Host.Box ("baby1", 100, 0).AddComponent<SelectBaby> ().babyNo = 1;
			} else {
				GameObject kid = new GameObject ("kid");
				kid.AddComponent<SpriteRenderer> ();
				kid.AddComponent<ChildSprite> ().child = babies;
			}
		});
		Host.Tap (100, 0);
		Assert.Equal (3, Application.loadedLevel);
		Engine.Frame ();
		Assert.Same (babies [1], GameObject.Find ("kid").GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void HandButtonFlipsFrontAndBack ()
	{
		Host.Load (3, level => {
			new GameObject ("SoundPool").AddComponent<SoundPoolInit> ();
			new GameObject ("hand").AddComponent<Animator> ();
			GameObject button = Host.Box ("handBtn", 0, 0);
			button.AddComponent<Animator> ();
			button.AddComponent<HandAnim> ().hand = GameObject.Find ("hand");
		});
		Host.Tap (0, 0);
		Host.Tap (0, 0);
		Assert.Equal (new[] {
			PlaySound, "hand: Animator.SetTrigger(Back)", "handBtn: Animator.SetTrigger(Front)",
			PlaySound, "hand: Animator.SetTrigger(Front)", "handBtn: Animator.SetTrigger(Back)"
		}, Debug.lines);
	}

	[Fact]
	public void TrayButtonShowsOneTrayAndHidesTheOther ()
	{
		GameObject first = null, second = null;
		Host.Load (3, level => {
			new GameObject ("SoundPool").AddComponent<SoundPoolInit> ();
			first = new GameObject ("tray1");
			second = new GameObject ("tray2");
			second.SetActive (false);
			ItemsActiveBtn button = Host.Box ("tray2Btn", 0, 0).AddComponent<ItemsActiveBtn> ();
			button.activeItems = second;
			button.deactiveItems = first;
		});
		Host.Tap (0, 0);
		Assert.True (second.activeSelf);
		Assert.False (first.activeSelf);
	}

	[Fact]
	public void ScreenViewIsSentWithItsName ()
	{
		Host.Load (2, level => {
			new GameObject ("screen").AddComponent<GAScreenLog> ().screenName = "SelectBaby";
			new GameObject ("GoogleAnalytics").AddComponent<GoogleAnalytics> ();
		});
		Assert.Equal (new[] { "currentActivity.generateGAScreenView(SelectBaby)" }, Debug.lines);
	}
}
