using UnityEngine;
using Xunit;

public class ToolTests
{
	static GameObject Tool (string name, float x, float y)
	{
		GameObject tool = Host.Sprite (name, x, y);
		tool.AddComponent<AudioSource> ();
		tool.AddComponent<DragItem> ();
		return tool;
	}

	static GameObject Hidden (GameObject gameObject)
	{
		gameObject.SetActive (false);
		return gameObject;
	}

	static GameObject Child (GameObject child, GameObject parent)
	{
		child.transform.parent = parent.transform;
		return child;
	}

	[Fact]
	public void CottonFadesTheInjuriesUnderItAndHidesThemAtZero ()
	{
		GameObject[] injuries = new GameObject[3];
		Host.Load (3, level => {
			Cotton cotton = Tool ("cotton", 0, 0).AddComponent<Cotton> ();
			cotton.cottons = cotton.gameObject;
			cotton.injury1 = injuries [0] = Host.Sprite ("injury1", 100, 0);
			cotton.injury2 = injuries [1] = Host.Sprite ("injury2", 100, 0);
			cotton.injury3 = injuries [2] = Host.Sprite ("injury3", 100, 0);
		});
		Host.Drag (0, 0, 100, 0, 20);
		Assert.Equal (0.9f, Host.Alpha (injuries [0]), 3);
		Assert.Equal (0.6f, Host.Alpha (injuries [1]), 3);
		Host.Touch (TouchPhase.Stationary, 100, 0);
		Assert.Equal (0.6f, Host.Alpha (injuries [1]), 3);
		Host.Drag (100, 0, 100, 0, 200);
		Assert.All (injuries, injury => Assert.False (injury.activeSelf));
	}

	[Fact]
	public void DropperDropsOnTheInjuryAndStopsOnRelease ()
	{
		GameObject drop = null;
		Host.Load (3, level => {
			Droper droper = Tool ("dropper", 0, 0).AddComponent<Droper> ();
			droper.dropr = droper.gameObject;
			droper.drop = drop = Hidden (Child (new GameObject ("drop"), droper.gameObject));
			droper.injury1 = Host.Box ("injury1", 100, 0);
			droper.injury2 = Host.Box ("injury2", 300, 0);
			droper.injury3 = Host.Box ("injury3", 500, 0);
			foreach (GameObject injury in new[] { droper.injury1, droper.injury2, droper.injury3 })
				injury.AddComponent<Animator> ();
		});
		Host.Drag (0, 0, 100, 0, 1);
		Assert.True (drop.activeSelf);
		Assert.Equal (new[] { "dropper: AudioSource.Play()", "injury1: Animator.SetTrigger(Droping)" }, Debug.lines);
		Host.Release ();
		Assert.False (drop.activeSelf);
		Assert.Equal ("dropper: AudioSource.Stop()", Debug.lines [2]);
		Host.Drag (0, 50, 100, 0, 1);
		Assert.False (drop.activeSelf);
	}

	[Fact]
	public void SprayThenBandageThenTheAnimationEvents ()
	{
		GameObject particles = null, patti = null, upperPatti = null, clock = null, wound = null;
		GameObject[] injuries = new GameObject[5];
		Host.Load (3, level => {
			Spraying spray = Tool ("spray", 0, 0).AddComponent<Spraying> ();
			spray.sprayBotle = spray.gameObject;
			spray.sprayParticles = particles = Hidden (Child (Host.Box ("particles", 0, 0), spray.gameObject));
			spray.particlesParent = Host.Box ("hand", 100, 0);
			for (int i = 0; i < 5; i++)
				injuries [i] = Host.Sprite ("injury" + (i + 1), 100, 0);
			spray.injury1 = injuries [0];
			spray.injury2 = injuries [1];
			spray.injury3 = injuries [2];
			spray.injury4 = injuries [3];
			spray.injury5 = injuries [4];

			clock = Hidden (new GameObject ("clock"));
			clock.AddComponent<Animator> ();
			clock.AddComponent<clock> ();
			wound = new GameObject ("wound");
			Pattii pattii = Tool ("patti", 0, 100).AddComponent<Pattii> ();
			pattii.pati = patti = pattii.gameObject;
			pattii.upperPatti = upperPatti = Hidden (Host.Box ("upperPatti", 100, 100));
			upperPatti.AddComponent<Animator> ();
			UpperPatti upper = upperPatti.AddComponent<UpperPatti> ();
			upper.clock = clock;
			upper.wound = wound;
			upper.patti = patti;
		});
		Host.Drag (0, 100, 100, 100, 1);
		Host.Release ();
		Assert.False (upperPatti.activeSelf);

		Host.Drag (0, 0, 100, 0, 170);
		Assert.True (particles.activeSelf);
		Assert.Equal (1, Host.Count ("spray: AudioSource.Play()"));
		Assert.All (injuries, injury => Assert.InRange (Host.Alpha (injury), 0.19f, 0.2f));
		Host.Release ();
		Assert.False (particles.activeSelf);

		Host.Drag (0, 100, 100, 100, 1);
		Host.Release ();
		Assert.True (upperPatti.activeSelf);
		Assert.False (patti.renderer.enabled);

		Debug.lines.Clear ();
		upperPatti.SendMessage ("Clocks");
		Assert.True (clock.activeSelf);
		Assert.Equal (new[] { "clock: Animator.SetTrigger(Time)", "upperPatti: Animator.SetTrigger(Patti)" }, Debug.lines);
		Host.Drag (0, 0, 100, 0, 1);
		Assert.Equal (0, particles.transform.position.x);
		Assert.False (particles.activeSelf);
		Host.Release ();

		upperPatti.SendMessage ("WoundDeactive");
		Assert.False (wound.activeSelf);
		Assert.False (upperPatti.activeSelf);
		Assert.True (patti.renderer.enabled);
		clock.SendMessage ("Deactive");
		Assert.False (clock.activeSelf);
		Host.Drag (0, 0, 100, 0, 1);
		Assert.True (particles.activeSelf);
	}

	[Fact]
	public void IceFadesTheRednessAndHidesItAtZero ()
	{
		GameObject redness = null;
		Host.Load (3, level => {
			Snow snow = Tool ("ice", 0, 0).AddComponent<Snow> ();
			snow.snow = snow.gameObject;
			snow.redness = redness = Host.Sprite ("redness", 100, 0);
		});
		Host.Drag (0, 0, 100, 0, 100);
		Assert.Equal (0.5f, Host.Alpha (redness), 3);
		Host.Drag (100, 0, 100, 0, 110);
		Assert.False (redness.activeSelf);
	}

	[Fact]
	public void StretcherAndPlasterShowTheirSlotAndStartTheClock ()
	{
		GameObject stretcherSlot = null, plasterSlot = null, cut = null;
		Host.Load (3, level => {
			GameObject clock = Hidden (new GameObject ("clock"));
			clock.AddComponent<Animator> ();
			Strecher strecher = Tool ("stretcher", 0, 0).AddComponent<Strecher> ();
			strecher.strecher = strecher.gameObject;
			strecher.clock = clock;
			strecher.upperstrecher1 = stretcherSlot = Hidden (Host.Box ("stretcherSlot1", 100, 0));
			strecher.upperstrecher2 = Hidden (Host.Box ("stretcherSlot2", 300, 0));
			SunnyPlast plast = Tool ("plaster", 0, 100).AddComponent<SunnyPlast> ();
			plast.sunnyPlast = plast.gameObject;
			plast.clock = clock;
			plast.sunnyPlast1 = Hidden (Host.Box ("plasterSlot1", 100, 100));
			plast.sunnyPlast2 = plasterSlot = Hidden (Host.Box ("plasterSlot2", 300, 100));
			plast.cut1 = new GameObject ("cut1");
			plast.cut2 = cut = new GameObject ("cut2");
		});
		Host.Drag (0, 0, 100, 0, 1);
		Host.Release ();
		Assert.True (stretcherSlot.activeSelf);
		Assert.True (GameObject.Find ("clock").activeSelf);
		Host.Drag (0, 100, 300, 100, 1);
		Host.Release ();
		Assert.True (plasterSlot.activeSelf);
		Assert.False (cut.activeSelf);
		Assert.Equal (2, Host.Count ("clock: Animator.SetTrigger(Time)"));
	}

	[Fact]
	public void TorchLightsWhileHeldAndFadesTheWounds ()
	{
		GameObject light = null, wound = null;
		Host.Load (3, level => {
			Toruch torch = Tool ("torch", 0, 0).AddComponent<Toruch> ();
			torch.toruchlight = light = Hidden (Child (Host.Box ("light", 0, 0), torch.gameObject));
			torch.laser1 = wound = Host.Sprite ("wound1", 100, 0);
			torch.laser2 = Host.Sprite ("wound2", 300, 0);
			torch.laser3 = Host.Sprite ("wound3", 500, 0);
		});
		Host.Drag (0, 0, 100, 0, 50);
		Assert.True (light.activeSelf);
		Assert.Equal (0.5f, Host.Alpha (wound), 3);
		Host.Drag (100, 0, 100, 0, 60);
		Assert.False (wound.activeSelf);
		Host.Release ();
		Assert.False (light.activeSelf);
		Assert.Equal ("torch: AudioSource.Stop()", Debug.lines [Debug.lines.Count - 1]);
	}

	[Fact]
	public void TweezerPullsThePinOut ()
	{
		GameObject tweezer = null, pin = null, pinWound = null;
		Host.Load (3, level => {
			Tweezer tool = Tool ("tweezer", 0, 0).AddComponent<Tweezer> ();
			tool.tweezer = tweezer = tool.gameObject;
			tool.tweezer1 = Hidden (new GameObject ("tweezer1"));
			tool.tweezer2 = Hidden (new GameObject ("tweezer2"));
			tool.colliderPin1 = Host.Box ("colliderPin1", 100, 0);
			tool.colliderPin2 = Host.Box ("colliderPin2", 300, 0);
			tool.pin1 = pin = new GameObject ("pin1");
			tool.pin2 = new GameObject ("pin2");
			tool.pin1wound = pinWound = new GameObject ("pin1wound");
			tool.pin2wound = new GameObject ("pin2wound");
			tool.targetPositionPin1 = new Vector2 (-200, 0);
		});
		Host.Drag (0, 0, 100, 0, 1);
		Host.Release ();
		Assert.False (pinWound.activeSelf);
		Assert.False (tweezer.renderer.enabled);
		Host.Frames (60);
		Assert.InRange (pin.transform.position.x, -120, -80);
		Host.Frames (70);
		Assert.False (pin.activeSelf);
		Assert.True (tweezer.renderer.enabled);
	}

	[Fact]
	public void RemoversCleanTheDirtAndCutTheNail ()
	{
		GameObject dirts = null, dirt2 = null, dirt4 = null, nail = null;
		Host.Load (3, level => {
			Remover1 remover1 = Tool ("remover1", 0, 0).AddComponent<Remover1> ();
			remover1.remover = remover1.gameObject;
			remover1.dirtParent = dirts = new GameObject ("dirts");
			foreach (int x in new[] { 100, 110, 300 })
				Child (Host.Box ("dirt", x, 0), dirts);
			Remover2 remover2 = Tool ("remover2", 0, 100).AddComponent<Remover2> ();
			remover2.remover = remover2.gameObject;
			remover2.dirt = dirt2 = Host.Sprite ("dirt2", 100, 100);
			Remover4 remover4 = Tool ("remover4", 0, 200).AddComponent<Remover4> ();
			remover4.remover = remover4.gameObject;
			remover4.dirt = dirt4 = Host.Sprite ("dirt4", 100, 200);
			Remover3 remover3 = Tool ("nailCutter", 0, 300).AddComponent<Remover3> ();
			remover3.nailCutter = remover3.gameObject;
			remover3.nail = nail = Host.Box ("nail", 100, 300);
		});
		Host.Drag (0, 0, 105, 0, 1);
		Host.Release ();
		Assert.False (dirts.transform.GetChild (0).gameObject.activeSelf);
		Assert.False (dirts.transform.GetChild (1).gameObject.activeSelf);
		Assert.True (dirts.transform.GetChild (2).gameObject.activeSelf);

		foreach (GameObject dirt in new[] { dirt2, dirt4 }) {
			Host.Drag (0, dirt.transform.position.y, 100, dirt.transform.position.y, 100);
			Assert.Equal (0.5f, Host.Alpha (dirt), 3);
			Host.Drag (100, dirt.transform.position.y, 100, dirt.transform.position.y, 100);
			Assert.False (dirt.activeSelf);
			Host.Release ();
		}

		Host.Drag (0, 300, 100, 300, 1);
		Assert.False (nail.activeSelf);
		Assert.Equal (1, Host.Count ("nailCutter: AudioSource.Play()"));
		Host.Release ();
		Assert.Equal (1, Host.Count ("nailCutter: AudioSource.Stop()"));
	}

	[Fact]
	public void MagnifierPicksAFingerAndTheBackButtonReturns ()
	{
		GameObject rings = null, level = null, cutNails = null;
		GameObject[] dirts = new GameObject[5];
		Host.Load (3, index => {
			SearchBar search = Tool ("magnifier", 0, 0).AddComponent<SearchBar> ();
			search.searchBar = search.gameObject;
			search.ringParent = rings = Hidden (new GameObject ("rings"));
			for (int i = 0; i < 5; i++)
				Child (Host.Box ("ring" + i, 100 + 100 * i, 0), rings);
			search.level = level = new GameObject ("level");
			search.kid = new GameObject ("kid");
			search.backhand = new GameObject ("backhand");
			search.cutNails = cutNails = Hidden (new GameObject ("cutNails"));
			cutNails.AddComponent<AudioSource> ();
			FingerSelection fingers = cutNails.AddComponent<FingerSelection> ();
			for (int i = 0; i < 5; i++)
				dirts [i] = Hidden (new GameObject ("nailDirt" + i));
			fingers.dirts = dirts;
			CuttingBackBtn back = Child (Host.Box ("back", 0, 300), cutNails).AddComponent<CuttingBackBtn> ();
			back.level = level;
			back.kid = search.kid;
			back.backhand = search.backhand;
			back.cutNails = cutNails;
		});
		AppController.selectFingerNo = 0;
		Host.Drag (0, 0, 0, 150, 1);
		Assert.True (rings.activeSelf);
		Host.Release ();
		Assert.False (rings.activeSelf);
		Assert.True (level.activeSelf);
		Assert.False (cutNails.activeSelf);

		Host.Drag (0, 0, 300, 0, 1);
		Host.Release ();
		Assert.Equal (2, AppController.selectFingerNo);
		Assert.False (level.activeSelf);
		Assert.True (cutNails.activeSelf);
		Assert.True (dirts [2].activeSelf);
		Assert.Equal (1, Host.Count ("cutNails: AudioSource.Play()"));

		Host.Frames (1);
		Host.Tap (0, 300);
		Assert.True (level.activeSelf);
		Assert.False (cutNails.activeSelf);
		Assert.False (dirts [2].activeSelf);
	}

	[Fact]
	public void NextButtonsShowAfterEnoughReleasesCountedFromTheSceneStart ()
	{
		GameObject next = null, next1 = null, next2 = null;
		AppController.frontHandNextBtn = 5;
		Host.Load (3, level => {
			new GameObject ("reseter").AddComponent<Reseter> ();
			Snow snow = Tool ("ice", 0, 0).AddComponent<Snow> ();
			snow.snow = snow.gameObject;
			snow.redness = Host.Sprite ("redness", 500, 0);
			GameObject nextCheck = new GameObject ("nextCheck");
			nextCheck.AddComponent<GamePlaynextBtnActive> ().nextBtn = next = Hidden (new GameObject ("next"));
			nextCheck.AddComponent<GamePlaynextBtnActive1> ().nextBtn = next1 = Hidden (new GameObject ("next1"));
			nextCheck.AddComponent<GamePlaynextBtnActive2> ().nextBtn = next2 = Hidden (new GameObject ("next2"));
		});
		for (int i = 1; i <= 19; i++) {
			Assert.Equal (i > 9, next.activeSelf);
			Assert.False (next1.activeSelf || next2.activeSelf);
			Host.Tap (0, 0);
		}
		Host.Frames (1);
		Assert.True (next1.activeSelf && next2.activeSelf);
	}
}
