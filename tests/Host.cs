using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part in the tests: loads the example's scenes, feeds touches and runs frames.
/// </summary>
static class Host
{
	public static void Load (int level, System.Action<int> build = null)
	{
		Engine.sceneBuilder = build ?? Program.Build;
		Input.touches = new Touch[0];
		Engine.Load (level);
		Debug.lines.Clear ();
		Engine.Frame ();
	}

	/// <summary>
	/// The menu, where the Android side and the ads are set up, then the game.
	/// </summary>
	public static void Game ()
	{
		Load (1);
		Load (3);
	}

	public static T Find<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static float Alpha (GameObject sprite)
	{
		return sprite.GetComponent<SpriteRenderer> ().color.a;
	}

	public static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	public static void Touch (TouchPhase phase, float x, float y)
	{
		Input.touches = new[] { new Touch { position = new Vector2 (x, y), phase = phase } };
		Engine.Frame ();
	}

	public static void Tap (float x, float y)
	{
		Touch (TouchPhase.Began, x, y);
		Release ();
	}

	/// <summary>
	/// A touch begins at the first point and moves to the second, where it is held.
	/// </summary>
	public static void Drag (float fromX, float fromY, float toX, float toY, int frames)
	{
		Touch (TouchPhase.Began, fromX, fromY);
		for (int i = 0; i < frames; i++)
			Touch (TouchPhase.Moved, toX, toY);
	}

	public static void Release ()
	{
		Touch (TouchPhase.Ended, Input.touches [0].position.x, Input.touches [0].position.y);
		Input.touches = new Touch[0];
	}

	public static int Count (string record)
	{
		return Debug.lines.Count (line => line == record);
	}
}
