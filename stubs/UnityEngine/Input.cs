// Stand-in for the Unity engine (UnityEngine), not the engine itself: touch input. There is no
// screen here; the host sets Input.touches before each frame.

namespace UnityEngine
{
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}
}
