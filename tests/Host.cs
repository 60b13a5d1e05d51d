using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part in the tests: loads a scene that the test builds, feeds touches and runs
/// frames.
/// </summary>
static class Host
{
	public static void Load (int level, Action<int> build)
	{
		Engine.sceneBuilder = build;
		Input.touches = new Touch[0];
		Engine.Load (level);
		Debug.lines.Clear ();
		Engine.Frame ();
	}

	public static GameObject Box (string name, float x, float y)
	{
		GameObject box = new GameObject (name);
		box.transform.position = new Vector3 (x, y, 0);
		box.AddComponent<Collider2D> ().size = new Vector2 (10, 10);
		return box;
	}

	public static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	public static GameObject Sprite (string name, float x, float y)
	{
		GameObject sprite = Box (name, x, y);
		sprite.AddComponent<SpriteRenderer> ();
		return sprite;
	}

	public static float Alpha (GameObject sprite)
	{
		return sprite.GetComponent<SpriteRenderer> ().color.a;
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
