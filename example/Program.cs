// Does the engine's part for the game's scripts, which the Unity engine would host: builds each
// level's scene in code, as a scene file would, and runs frames with the touches read from
// standard input. Sprites are blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reads one command per line of input and turns it into touches and frames: down x y and move x y
/// [frames] set the touch point, up releases the touch there, wait s runs s seconds of frames with
/// no touch, and send name method calls a method on an object. Build is registered as the engine's
/// scene builder. It makes each level's objects with the helpers Box, Sprite, Tool, In and Hidden,
/// then prints the objects held in boxes, which are the ones a touch can hit. The touch point and
/// boxes are the only state kept between calls.
/// </summary>
public class Program
{
	/// <summary>
	/// Every object made through Box, including those made by Sprite and Tool, in creation order.
	/// Only these have a collider, so the printed list is exactly what a touch can hit.
	/// </summary>
	static readonly List<GameObject> boxes = new List<GameObject> ();

	static void Main ()
	{
		// This must be set before Engine.Load, which calls sceneBuilder; while it is null, Load
		// builds no objects.
		Engine.sceneBuilder = Build;
		Engine.Load (0);
		// This is the last point given by down or move. An up line reuses it, so the release
		// happens where the touch last was; before any down it is (0, 0).
		Vector2 point = new Vector2 ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			// Calls the method on each behaviour of the first active object with that name. No
			// frame runs and the touches are left as they were.
			if (words [0] == "send") {
				GameObject.Find (words [1]).SendMessage (words [2]);
				continue;
			}
			if (words [0] == "down" || words [0] == "move")
				point = new Vector2 (Number (words [1]), Number (words [2]));
			// Any word other than down and move gives Ended. For up that is the release; for wait
			// the touch is replaced on the next line anyway.
			TouchPhase phase = words [0] == "down" ? TouchPhase.Began : words [0] == "move" ? TouchPhase.Moved : TouchPhase.Ended;
			Input.touches = words [0] == "wait" ? new Touch[0] : new[] { new Touch { position = point, phase = phase } };
			// With deltaTime 0.02, "wait 1" runs ceil(1 / 0.02) = 50 frames with no touch. "move x
			// y 10" holds the Moved touch for 10 frames, and every other command runs one frame.
			int frames = words [0] == "wait" ? (int)Math.Ceiling (Number (words [1]) / Time.deltaTime) : words [0] == "move" && words.Length > 3 ? int.Parse (words [3]) : 1;
			for (int i = 0; i < frames; i++)
				Engine.Frame ();
			// Clearing the touch means only the frame just run sees the Ended phase, as happens
			// when a finger lifts.
			if (words [0] == "up")
				Input.touches = new Touch[0];
		}
	}

	static float Number (string word)
	{
		// Uses the invariant culture, so "12.5" parses the same on any machine locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The scene builder: builds the level's scene, as its scene file would, and lists what can be touched.
	/// </summary>
	public static void Build (int level)
	{
		// Engine.Load clears only its own lists, so without this the printout would also show the
		// previous level's objects.
		boxes.Clear ();
		if (level == 0)
			new GameObject ("loading").AddComponent<loading> ().btn = 1;
		if (level == 1) {
			// The three buttons sit at x 0, 50 and 100 on y 0. Each box is 40 wide, so a touch at
			// one of those points hits only that button.
			Box ("Play", 0, 0).AddComponent<BtnTouch> ().btn = 2;
			Box ("More Games", 50, 0).AddComponent<BtnTouch> ().btn = 1;
			Box ("Rate Us", 100, 0).AddComponent<BtnTouch> ().btn = 3;
			// The screen, ad, sound and analytics objects get no collider, so they are not in the
			// printed list.
			new GameObject ("screen").AddComponent<GAScreenLog> ().screenName = "MainMenu";
			new GameObject ("ChartBoost").AddComponent<ChartBoostCall> ();
			new GameObject ("AdMob").AddComponent<GoogleMobileAdsDemoScript> ();
			new GameObject ("SoundPool").AddComponent<SoundPoolInit> ();
			new GameObject ("GoogleAnalytics").AddComponent<GoogleAnalytics> ();
		}
		if (level == 2) {
			Box ("baby0", 0, 0).AddComponent<SelectBaby> ().babyNo = 0;
			Box ("baby1", 50, 0).AddComponent<SelectBaby> ().babyNo = 1;
			new GameObject ("screen").AddComponent<GAScreenLog> ().screenName = "SelectBaby";
		}
		if (level == 3)
			BuildGame ();
		// A line reads like "  menu at (250, 300)". "(hidden)" marks an object that is inactive
		// itself or through a parent; its collider is then empty and a touch there misses.
		Console.WriteLine ("Level " + level + " loaded; touch:");
		foreach (GameObject box in boxes)
			Console.WriteLine ("  " + box.name + " at " + (Vector2)box.transform.position + (box.activeInHierarchy ? "" : " (hidden)"));
	}

	/// <summary>
	/// The game: tools lie at y 0, their targets at y 150, and the buttons at y 300.
	/// </summary>
	static void BuildGame ()
	{
		GameObject kid = new GameObject ("kid");
		kid.AddComponent<SpriteRenderer> ();
		// Hand is made a child of kid, so it keeps its offset and follows kid when kid moves.
		kid.AddComponent<ChildSprite> ().child = new[] { new Sprite { name = "baby0" }, new Sprite { name = "baby1" } };
		GameObject hand = In (new GameObject ("hand"), kid);
		hand.AddComponent<Animator> ();
		GameObject backhand = new GameObject ("backhand");
		new GameObject ("reseter").AddComponent<Reseter> ();
		new GameObject ("screen").AddComponent<GAScreenLog> ().screenName = "GamePlay";
		new GameObject ("AdMob").AddComponent<GoogleMobileAdsDemoScript> ();
		// The menu button is not under level, so it stays active whatever level's state is.
		Box ("menu", 250, 300).AddComponent<MainMenuBtn> ().btn = 1;

		// Level parents the tool-tray buttons, the trays, the next check and the rings. Hiding
		// level makes all of them inactive in the hierarchy, because activeInHierarchy checks
		// every parent.
		GameObject level = new GameObject ("level");
		GameObject handBtn = In (Box ("handBtn", 100, 300), level);
		handBtn.AddComponent<Animator> ();
		handBtn.AddComponent<HandAnim> ().hand = hand;
		GameObject tray1 = In (new GameObject ("tray1"), level);
		// Only tray1's tools start touchable; tray2 and its torch, tweezer and magnifier start
		// hidden. The two tray buttons get opposite pairs: tray1Btn shows tray1 and hides tray2,
		// and tray2Btn does the reverse.
		GameObject tray2 = Hidden (In (new GameObject ("tray2"), level));
		ItemsActiveBtn trayBtn = In (Box ("tray1Btn", 0, 300), level).AddComponent<ItemsActiveBtn> ();
		trayBtn.activeItems = tray1;
		trayBtn.deactiveItems = tray2;
		trayBtn = In (Box ("tray2Btn", 50, 300), level).AddComponent<ItemsActiveBtn> ();
		trayBtn.activeItems = tray2;
		trayBtn.deactiveItems = tray1;
		GameObject nextCheck = In (new GameObject ("nextCheck"), level);
		GameObject next = Hidden (In (Box ("next", 200, 300), nextCheck));
		next.AddComponent<LastNextBtn> ().btn = 2;
		nextCheck.AddComponent<GamePlaynextBtnActive> ().nextBtn = next;
		// This one hidden clock is shared by UpperPatti, the stretcher and the plaster.
		GameObject clockObject = Hidden (new GameObject ("clock"));
		clockObject.AddComponent<Animator> ();
		clockObject.AddComponent<clock> ();

		// Fields are set here after AddComponent, while the scripts' Awake and Start run only in
		// the next frame, so those methods already see these values. Cotton's injuries at x -10, 0
		// and 10 overlap, since each box is 40 wide.
		Cotton cotton = Tool<Cotton> ("cotton", 0, tray1);
		cotton.cottons = cotton.gameObject;
		cotton.injury1 = Sprite ("cottonInjury1", -10, 150);
		cotton.injury2 = Sprite ("cottonInjury2", 0, 150);
		cotton.injury3 = Sprite ("cottonInjury3", 10, 150);

		Droper droper = Tool<Droper> ("dropper", 50, tray1);
		droper.dropr = droper.gameObject;
		droper.drop = Hidden (In (new GameObject ("drop"), droper.gameObject));
		// The dropper's three targets stand in a column at x 50, on y 150, 200 and 250.
		droper.injury1 = Box ("dropInjury1", 50, 150);
		droper.injury2 = Box ("dropInjury2", 50, 200);
		droper.injury3 = Box ("dropInjury3", 50, 250);
		foreach (GameObject injury in new[] { droper.injury1, droper.injury2, droper.injury3 })
			injury.AddComponent<Animator> ();

		Spraying spray = Tool<Spraying> ("spray", 100, tray1);
		spray.sprayBotle = spray.gameObject;
		// The spray particles are made at the spray's own point, (100, 0), so In stores a local
		// offset of (0, 0) and the particles move with the bottle while it is dragged.
		spray.sprayParticles = Hidden (In (Box ("sprayParticles", 100, 0), spray.gameObject));
		spray.particlesParent = Box ("sprayArea", 100, 150);
		spray.injury1 = Sprite ("sprayInjury1", 90, 150);
		spray.injury2 = Sprite ("sprayInjury2", 95, 150);
		spray.injury3 = Sprite ("sprayInjury3", 100, 150);
		spray.injury4 = Sprite ("sprayInjury4", 105, 150);
		spray.injury5 = Sprite ("sprayInjury5", 110, 150);

		Pattii pattii = Tool<Pattii> ("patti", 150, tray1);
		pattii.pati = pattii.gameObject;
		// The upper patti is not a child of the patti; it waits hidden at the target spot.
		pattii.upperPatti = Hidden (Box ("upperPatti", 150, 150));
		pattii.upperPatti.AddComponent<Animator> ();
		UpperPatti upperPatti = pattii.upperPatti.AddComponent<UpperPatti> ();
		upperPatti.clock = clockObject;
		upperPatti.wound = new GameObject ("wound");
		upperPatti.patti = pattii.gameObject;

		Snow snow = Tool<Snow> ("ice", 200, tray1);
		snow.snow = snow.gameObject;
		snow.redness = Sprite ("redness", 200, 150);

		Strecher strecher = Tool<Strecher> ("stretcher", 250, tray1);
		strecher.strecher = strecher.gameObject;
		strecher.clock = clockObject;
		strecher.upperstrecher1 = Hidden (Box ("stretcherSlot1", 250, 150));
		strecher.upperstrecher2 = Hidden (Box ("stretcherSlot2", 250, 200));

		SunnyPlast plast = Tool<SunnyPlast> ("plaster", 300, tray1);
		plast.sunnyPlast = plast.gameObject;
		plast.clock = clockObject;
		plast.sunnyPlast1 = Hidden (Box ("plasterSlot1", 300, 150));
		plast.sunnyPlast2 = Hidden (Box ("plasterSlot2", 300, 200));
		plast.cut1 = new GameObject ("cut1");
		plast.cut2 = new GameObject ("cut2");

		Toruch torch = Tool<Toruch> ("torch", 400, tray2);
		torch.toruchlight = Hidden (In (Box ("torchLight", 400, 0), torch.gameObject));
		torch.laser1 = Sprite ("torchWound1", 390, 150);
		torch.laser2 = Sprite ("torchWound2", 400, 150);
		torch.laser3 = Sprite ("torchWound3", 410, 150);

		Tweezer tweezer = Tool<Tweezer> ("tweezer", 450, tray2);
		tweezer.tweezer = tweezer.gameObject;
		tweezer.tweezer1 = Hidden (new GameObject ("tweezer1"));
		tweezer.tweezer2 = Hidden (new GameObject ("tweezer2"));
		tweezer.colliderPin1 = Box ("pin1", 450, 150);
		tweezer.colliderPin2 = Box ("pin2", 450, 200);
		// Each pin field refers to the same object as its collider field.
		tweezer.pin1 = tweezer.colliderPin1;
		tweezer.pin2 = tweezer.colliderPin2;
		tweezer.pin1wound = new GameObject ("pin1wound");
		tweezer.pin2wound = new GameObject ("pin2wound");
		// No box stands at these tweezer target points.
		tweezer.targetPositionPin1 = new Vector2 (600, 150);
		tweezer.targetPositionPin2 = new Vector2 (600, 200);

		// CutNails starts hidden. The removers below take the same x positions on y 0 as tray1's
		// tools, but their colliders stay empty until cutNails is active.
		GameObject cutNails = Hidden (new GameObject ("cutNails"));
		SearchBar search = Tool<SearchBar> ("magnifier", 500, tray2);
		search.searchBar = search.gameObject;
		search.ringParent = Hidden (In (new GameObject ("rings"), level));
		for (int i = 0; i < 5; i++)
			In (Box ("ring" + i, 500 + 50 * i, 150), search.ringParent);
		search.level = level;
		search.kid = kid;
		search.backhand = backhand;
		search.cutNails = cutNails;

		cutNails.AddComponent<AudioSource> ();
		GameObject[] fingerDirts = new GameObject[5];
		for (int i = 0; i < 5; i++)
			fingerDirts [i] = Hidden (In (new GameObject ("fingerDirt" + i), cutNails));
		cutNails.AddComponent<FingerSelection> ().dirts = fingerDirts;
		CuttingBackBtn back = In (Box ("back", 300, 300), cutNails).AddComponent<CuttingBackBtn> ();
		back.level = level;
		back.kid = kid;
		back.backhand = backhand;
		back.cutNails = cutNails;

		Remover1 remover1 = Tool<Remover1> ("remover1", 0, cutNails);
		remover1.remover = remover1.gameObject;
		remover1.dirtParent = In (new GameObject ("dirtPieces"), cutNails);
		for (int i = 0; i < 3; i++)
			In (Box ("dirtPiece" + i, 40 * i - 40, 150), remover1.dirtParent);
		Remover2 remover2 = Tool<Remover2> ("remover2", 50, cutNails);
		remover2.remover = remover2.gameObject;
		remover2.dirt = In (Sprite ("dirt2", 50, 150), cutNails);
		Remover3 remover3 = Tool<Remover3> ("nailCutter", 100, cutNails);
		remover3.nailCutter = remover3.gameObject;
		remover3.nail = In (Box ("nail", 100, 150), cutNails);
		Remover4 remover4 = Tool<Remover4> ("remover4", 150, cutNails);
		remover4.remover = remover4.gameObject;
		remover4.dirt = In (Sprite ("dirt4", 150, 150), cutNails);
	}

	static GameObject Box (string name, float x, float y)
	{
		GameObject box = new GameObject (name);
		box.transform.position = new Vector3 (x, y, 0);
		// The collider is a 40 by 40 box centred on the point, so a box at (50, 0) covers x 30 to
		// 70 and y -20 to 20, edges included.
		box.AddComponent<Collider2D> ().size = new Vector2 (40, 40);
		boxes.Add (box);
		return box;
	}

	static GameObject Sprite (string name, float x, float y)
	{
		GameObject sprite = Box (name, x, y);
		// The SpriteRenderer's sprite field is left unset.
		sprite.AddComponent<SpriteRenderer> ();
		return sprite;
	}

	/// <summary>
	/// A tool at y 0 in its tray, with its sound and DragItem beside the tool script.
	/// </summary>
	static T Tool<T> (string name, float x, GameObject tray) where T : MonoBehaviour, new()
	{
		GameObject tool = In (Sprite (name, x, 0), tray);
		tool.AddComponent<AudioSource> ();
		// DragItem is added before T, so in each frame its Update runs before T's. The TouchUp and
		// TouchDown messages it sends reach T through SendMessage in that same frame.
		tool.AddComponent<DragItem> ();
		return tool.AddComponent<T> ();
	}

	static GameObject In (GameObject child, GameObject parent)
	{
		// The world position is kept: a child at (100, 0) under a parent at (100, 0) stores a
		// local offset of (0, 0).
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Hidden (GameObject gameObject)
	{
		// Hidden before any frame, so its behaviours do not wake in the next frame. They wake when
		// the object becomes active during a frame, or at the wake pass of the first frame after
		// that.
		gameObject.SetActive (false);
		return gameObject;
	}
}
