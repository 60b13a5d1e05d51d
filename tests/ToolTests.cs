/*
 * Xunit tests drag the game's tools onto their targets and check which objects turn on or off, the
 * alpha of the injuries and the logged audio and animator calls. Host.Drag takes a start point, an
 * end point and an amount that sets how far a fade gets: for ice, 100 gives alpha 0.5 and 110 more
 * hides the redness. Several tools depend on earlier steps, such as the spray before the bandage
 * or a picked finger before the removers, so each test performs those steps first.
 */
using UnityEngine;
using Xunit;

// The example's game scene: the tools at y 0 (cotton 0, dropper 50, spray 100, patti 150, ice 200,
// stretcher 250, plaster 300; in the second tray torch 400, tweezer 450, magnifier 500; in the nail
// view remover1 0, remover2 50, nailCutter 100, remover4 150), their targets at y 150 and 200, the
// buttons at y 300 (the second tray's at 50, the nail view's back at 300).
public class ToolTests
{
	[Fact]
	public void CottonFadesTheInjuriesUnderItAndHidesThemAtZero ()
	{
		Host.Game ();
		Cotton cotton = Host.Find<Cotton> ("cotton");
		Host.Drag (0, 0, 0, 150, 20);
		// Injuries fade at different rates: after the same drag, injury1 is at 0.9 and injury2 at
		// 0.6.
		Assert.Equal (0.9f, Host.Alpha (cotton.injury1), 3);
		Assert.Equal (0.6f, Host.Alpha (cotton.injury2), 3);
		// A stationary touch leaves the alpha where it was, so only moving touches fade.
		Host.Touch (TouchPhase.Stationary, 0, 150);
		Assert.Equal (0.6f, Host.Alpha (cotton.injury2), 3);
		Host.Drag (0, 150, 0, 150, 200);
		Assert.All (new[] { cotton.injury1, cotton.injury2, cotton.injury3 }, injury => Assert.False (injury.activeSelf));
	}

	[Fact]
	public void DropperDropsOnTheInjuryAndStopsOnRelease ()
	{
		Host.Game ();
		Droper droper = Host.Find<Droper> ("dropper");
		Debug.lines.Clear ();
		Host.Drag (50, 0, 50, 150, 1);
		Assert.True (droper.drop.activeSelf);
		Assert.Equal (new[] { "dropper: AudioSource.Play()", "dropInjury1: Animator.SetTrigger(Droping)" }, Debug.lines);
		// Releasing the dropper hides the drop and stops its sound.
		Host.Release ();
		Assert.False (droper.drop.activeSelf);
		Assert.Equal ("dropper: AudioSource.Stop()", Debug.lines [2]);
		// A drag starting at y 50, away from the dropper at y 0, picks nothing up, so no drop
		// appears.
		Host.Drag (50, 50, 50, 150, 1);
		Assert.False (droper.drop.activeSelf);
	}

	[Fact]
	public void SprayThenBandageThenTheAnimationEvents ()
	{
		Host.Game ();
		Spraying spray = Host.Find<Spraying> ("spray");
		Pattii pattii = Host.Find<Pattii> ("patti");
		UpperPatti upper = pattii.upperPatti.GetComponent<UpperPatti> ();
		// Before the spray, dropping the bandage does nothing.
		Host.Drag (150, 0, 150, 150, 1);
		Host.Release ();
		Assert.False (pattii.upperPatti.activeSelf);

		Host.Drag (100, 0, 100, 150, 170);
		Assert.True (spray.sprayParticles.activeSelf);
		// The sound plays once for the whole drag, not once per step.
		Assert.Equal (1, Host.Count ("spray: AudioSource.Play()"));
		// Each of the five injuries ends at about 0.2 after the 170-long drag.
		Assert.All (new[] { spray.injury1, spray.injury2, spray.injury3, spray.injury4, spray.injury5 }, injury => Assert.InRange (Host.Alpha (injury), 0.19f, 0.2f));
		Host.Release ();
		Assert.False (spray.sprayParticles.activeSelf);

		Host.Drag (150, 0, 150, 150, 1);
		Host.Release ();
		Assert.True (pattii.upperPatti.activeSelf);
		// The applied bandage replaces the tool's own sprite.
		Assert.False (pattii.pati.renderer.enabled);

		Debug.lines.Clear ();
		// Animation events are sent by hand here; Clocks starts the clock and the bandage
		// animation.
		pattii.upperPatti.SendMessage ("Clocks");
		Assert.True (upper.clock.activeSelf);
		Assert.Equal (new[] { "clock: Animator.SetTrigger(Time)", "upperPatti: Animator.SetTrigger(Patti)" }, Debug.lines);
		Host.Drag (100, 0, 100, 150, 1);
		// While the bandage is on, the spray cannot be picked up: it stays at y 0 with no
		// particles.
		Assert.Equal (0, spray.transform.position.y);
		Assert.False (spray.sprayParticles.activeSelf);
		Host.Release ();

		pattii.upperPatti.SendMessage ("WoundDeactive");
		Assert.False (upper.wound.activeSelf);
		Assert.False (pattii.upperPatti.activeSelf);
		// WoundDeactive takes off the bandage and shows the tool's sprite again.
		Assert.True (pattii.pati.renderer.enabled);
		upper.clock.SendMessage ("Deactive");
		Assert.False (upper.clock.activeSelf);
		Host.Drag (100, 0, 100, 150, 1);
		// After both events, the spray works again.
		Assert.True (spray.sprayParticles.activeSelf);
	}

	[Fact]
	public void IceFadesTheRednessAndHidesItAtZero ()
	{
		Host.Game ();
		Snow snow = Host.Find<Snow> ("ice");
		Host.Drag (200, 0, 200, 150, 100);
		Assert.Equal (0.5f, Host.Alpha (snow.redness), 3);
		Host.Drag (200, 150, 200, 150, 110);
		Assert.False (snow.redness.activeSelf);
	}

	[Fact]
	public void StretcherAndPlasterShowTheirSlotAndStartTheClock ()
	{
		Host.Game ();
		Strecher strecher = Host.Find<Strecher> ("stretcher");
		SunnyPlast plast = Host.Find<SunnyPlast> ("plaster");
		Host.Drag (250, 0, 250, 150, 1);
		Host.Release ();
		Assert.True (strecher.upperstrecher1.activeSelf);
		// The stretcher fills only its first slot.
		Assert.False (strecher.upperstrecher2.activeSelf);
		Assert.True (strecher.clock.activeSelf);
		Host.Drag (300, 0, 300, 200, 1);
		Host.Release ();
		// The plaster, dropped on the target at y 200, shows its second piece and hides cut2 while
		// keeping cut1.
		Assert.True (plast.sunnyPlast2.activeSelf);
		Assert.False (plast.cut2.activeSelf);
		Assert.True (plast.cut1.activeSelf);
		// Each of the two tools starts the clock, so there are two triggers.
		Assert.Equal (2, Host.Count ("clock: Animator.SetTrigger(Time)"));
	}

	[Fact]
	public void TorchLightsWhileHeldAndFadesTheWounds ()
	{
		Host.Game ();
		// Torch, tweezer and magnifier sit in the second tray, which this button opens.
		Host.Tap (50, 300);
		Toruch torch = Host.Find<Toruch> ("torch");
		Host.Drag (400, 0, 400, 150, 50);
		Assert.True (torch.toruchlight.activeSelf);
		Assert.Equal (0.5f, Host.Alpha (torch.laser1), 3);
		Host.Drag (400, 150, 400, 150, 60);
		// 60 more of the held drag hides laser3.
		Assert.False (torch.laser3.activeSelf);
		Host.Release ();
		Assert.False (torch.toruchlight.activeSelf);
		// Releasing the torch puts out the light, and the last logged line stops its sound.
		Assert.Equal ("torch: AudioSource.Stop()", Debug.lines [Debug.lines.Count - 1]);
	}

	[Fact]
	public void TweezerPullsThePinOut ()
	{
		Host.Game ();
		Host.Tap (50, 300);
		Tweezer tweezer = Host.Find<Tweezer> ("tweezer");
		Host.Drag (450, 0, 450, 150, 1);
		Host.Release ();
		Assert.False (tweezer.pin1wound.activeSelf);
		// While the pin is being pulled out, the tweezer's sprite is hidden.
		Assert.False (tweezer.renderer.enabled);
		Host.Frames (60);
		// After 60 frames the pin is partway along, with x between 510 and 535.
		Assert.InRange (tweezer.pin1.transform.position.x, 510, 535);
		Host.Frames (70);
		Assert.False (tweezer.pin1.activeSelf);
		// After 70 more frames the pin is gone and the tweezer shows again.
		Assert.True (tweezer.renderer.enabled);
	}

	[Fact]
	public void MagnifierPicksAFingerAndTheBackButtonReturns ()
	{
		Host.Game ();
		Host.Tap (50, 300);
		SearchBar search = Host.Find<SearchBar> ("magnifier");
		GameObject[] dirts = search.cutNails.GetComponent<FingerSelection> ().dirts;
		// Reset so the picked finger is known to come from this drag.
		AppController.selectFingerNo = 0;
		Host.Drag (500, 0, 500, 300, 1);
		Assert.True (search.ringParent.activeSelf);
		Host.Release ();
		// Released at y 300, over no ring, the magnifier picks no finger and the level view stays.
		Assert.False (search.ringParent.activeSelf);
		Assert.True (search.level.activeSelf);
		Assert.False (search.cutNails.activeSelf);

		Host.Drag (500, 0, 600, 150, 1);
		Host.Release ();
		// Released at x 600, finger 2 is picked, and its dirt is shown with the nail view.
		Assert.Equal (2, AppController.selectFingerNo);
		Assert.False (search.level.activeSelf);
		Assert.True (search.cutNails.activeSelf);
		Assert.True (dirts [2].activeSelf);
		Assert.Equal (1, Host.Count ("cutNails: AudioSource.Play()"));

		Host.Frames (1);
		// One frame passes before the back button at (300, 300) is tapped; back hides the nail
		// view and its dirt.
		Host.Tap (300, 300);
		Assert.True (search.level.activeSelf);
		Assert.False (search.cutNails.activeSelf);
		Assert.False (dirts [2].activeSelf);

		// Released over the edges of rings 1 and 2, clear of both centres: the lower is picked.
		Host.Drag (500, 0, 575, 150, 1);
		Host.Release ();
		Assert.Equal (1, AppController.selectFingerNo);
		Assert.True (search.cutNails.activeSelf);
	}

	[Fact]
	public void RemoversCleanTheDirtAndCutTheNail ()
	{
		Host.Game ();
		Host.Tap (50, 300);
		// A finger is picked first, so the nail view with the removers is open.
		Host.Drag (500, 0, 550, 150, 1);
		Host.Release ();
		Host.Frames (1);

		Transform pieces = Host.Find<Remover1> ("remover1").dirtParent.transform;
		Host.Drag (0, 0, -20, 150, 1);
		Host.Release ();
		// Remover1, dragged to x -20, clears the first two dirt pieces but not the third.
		Assert.False (pieces.GetChild (0).gameObject.activeSelf);
		Assert.False (pieces.GetChild (1).gameObject.activeSelf);
		Assert.True (pieces.GetChild (2).gameObject.activeSelf);

		// Each of these removers is dragged to its own dirt's x, so both fade to 0.5 and then
		// hide.
		foreach (GameObject dirt in new[] { Host.Find<Remover2> ("remover2").dirt, Host.Find<Remover4> ("remover4").dirt }) {
			float x = dirt.transform.position.x;
			Host.Drag (x, 0, x, 150, 100);
			Assert.Equal (0.5f, Host.Alpha (dirt), 3);
			Host.Drag (x, 150, x, 150, 100);
			Assert.False (dirt.activeSelf);
			Host.Release ();
		}

		GameObject nail = Host.Find<Remover3> ("nailCutter").nail;
		Host.Drag (100, 0, 100, 150, 1);
		// The cutter removes the nail at once and plays its sound once, and it stops on release.
		Assert.False (nail.activeSelf);
		Assert.Equal (1, Host.Count ("nailCutter: AudioSource.Play()"));
		Host.Release ();
		Assert.Equal (1, Host.Count ("nailCutter: AudioSource.Stop()"));
	}

	[Fact]
	public void NextButtonsShowAfterEnoughReleasesCountedFromTheSceneStart ()
	{
		// Set inside the load callback, so the loop can check both buttons.
		GameObject next1 = null, next2 = null;
		Host.Load (1);
		// Set to 5 before the scene loads; the next button still waits for 9 releases, so this
		// value does not count toward them.
		AppController.frontHandNextBtn = 5;
		Host.Load (3, level => {
			Program.Build (level);
			// An extra object carries the two other next-button checks, with their buttons hidden
			// at the start.
			GameObject nextCheck = new GameObject ("nextCheck19");
			nextCheck.AddComponent<GamePlaynextBtnActive1> ().nextBtn = next1 = new GameObject ("next1");
			nextCheck.AddComponent<GamePlaynextBtnActive2> ().nextBtn = next2 = new GameObject ("next2");
			next1.SetActive (false);
			next2.SetActive (false);
		});
		GameObject next = Host.Find<GamePlaynextBtnActive> ("nextCheck").nextBtn;
		for (int releases = 1; releases <= 19; releases++) {
			Host.Tap (200, 0);
			Engine.Frame ();
			// The main next button shows from the 9th release, and the other two from the 19th.
			Assert.Equal (releases >= 9, next.activeSelf);
			Assert.Equal (releases >= 19, next1.activeSelf);
			Assert.Equal (releases >= 19, next2.activeSelf);
		}
	}
}
